/// <summary>
/// Menu state; MenuManager's panels are set in this order.
/// </summary>
public enum MenuState
{
	MainMenu,

	WeaponMenu,

	SettingsMenu,

	PauseMenu,

	GamePlayingMenu,

	GameOverMenu,

	MoreCoinsMenu
}
