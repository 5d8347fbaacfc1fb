using System;


/// <summary>
/// Facilitates the process of registering Components in a different manner from class based heritage.
/// </summary>
public interface IRegisteredComponent
{
	/// <summary>
	/// Returns the type of the class base which can be used for registration.
	/// </summary>
	/// <returns>The registered component base class type.</returns>
	Type GetRegisteredComponentBaseClassType();
}
