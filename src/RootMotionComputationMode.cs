public enum RootMotionComputationMode
{
    /// <summary>
    /// ZTranslation is zero, so an unset field defaults to it.
    /// </summary>
    ZTranslation,				// Apply z translation only for root motion
    XZTranslation,				// Apply x and z translations for root motion
    TranslationAndRotation,		// Apply translation and rotation
}
