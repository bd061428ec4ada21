/// <summary>
/// Gathers fixed string values under named constants so that other code can use one identifier for
/// each string instead of repeating the literal. Each value is a const, so it is fixed at compile
/// time and copied into every place that uses it; changing a value here only takes effect in code
/// that is rebuilt against it. The class has no state and no methods. Roughly, the constants fall
/// into hurdle values, base and collider values, and values for menus, cameras and scene objects.
/// String comparison with == is ordinal and case-sensitive, so the exact casing of each value
/// matters.
/// </summary>
public class Tags {
	public const string waterTank = "WaterTank";

	/// <summary>
	/// The constant names do not always match their values, so search by value when tracing where a
	/// string is used; here the value is "Base", while backCollider below holds "BaseCollider".
	/// </summary>
	public const string baseCollider = "Base";
	public const string freezeBooster = "FreezeBooster";
	/// <summary>
	/// The name is used as spelled; its value is "Stealth", which is shorter than the name
	/// suggests.
	/// </summary>
	public const string StealhBooster = "Stealth";
	/// <summary>
	/// The value is "BaseCollider" even though the name is backCollider.
	/// </summary>
	public const string backCollider = "BaseCollider";
	public const string forwardCollider = "ForwardCollider"; 
	public const string resetTrigger = "ResetTrigger";
	public const string playerSelectionCamera = "SelectionCamera";
	/// <summary>
	/// Each hurdle constant's value is its name with the underscore removed; for example,
	/// Pendulum_Hurdle gives "PendulumHurdle" and TwoSideRotator_Hurdle gives
	/// "TwoSideRotatorHurdle".
	/// </summary>
	public const string Balancing_Hurdle = "BalancingHurdle";
	public const string Bouncing_Hurdle = "BouncingHurdle";
	public const string Hammer_Hurdle = "HammerHurdle";
	public const string Swing_Hurdle = "SwingHurdle";
	public const string HorizontalFan_Hurdle = "HorizontalFanHurdle";
	public const string JumpOver_Hurdle = "JumpOverHurdle";
	public const string Pendulum_Hurdle = "PendulumHurdle";
	public const string ZigZag_Hurdle = "ZigZagHurdle";
	public const string VerticalFan_Hurdle = "VerticalFanHurdle";
	public const string TwoSideRotator_Hurdle = "TwoSideRotatorHurdle";
	public const string Pusher_Hurdle = "PusherHurdle";
	public const string RotatingBase_Hurdle = "RotatingBaseHurdle";
	public const string Rings_Hurdle = "RingsHurdle";
	public const string Presser_Hurdle = "PresserHurdle";
	public const string RotatingPlates_Hurdle = "RotatingPlatesHurdle";
	public const string Wheel_Hurdle = "WheelHurdle";
	public const string Slider_Hurdle = "SliderHurdle";
	public const string Shift_Hurdle = "ShiftHurdle";

	/// <summary>
	/// This one does not follow the hurdle pattern: Water_Base is just "Water", not "WaterBase".
	/// </summary>
	public const string Water_Base = "Water";

	public const string BlackImage = "BlackImage";
	public const string CamUIRenderer = "CamUIRenderer";
	public const string joystick = "Joystick";
	public const string referrer = "Referrer";
	public const string mainCamera = "MainCamera";
	public const string player = "Player"; 
	public const string playerCollider = "PlayerCollider";
	/// <summary>
	/// This has the same value as DefaultPosition further down, so the two constants compare equal
	/// and either one can be used.
	/// </summary>
	public const string defaultPosition = "DefaultPosition";
	public const string hud = "Hud";
	public const string PlayerSelectionMenu = "PlayerSelectionMenu";
	/// <summary>
	/// The value ends in a lowercase "you" ("LevelThankyou"), unlike the constant's name, so a
	/// literal typed from the name would not match.
	/// </summary>
	public const string levelThankYou = "LevelThankyou";
	public const string levelSelectionMenu = "LevelSelectionMenu";
	public const string jumpObstacle = "JumpObstacle";
	public const string tutorial = "Tutorial";
	public const string manager = "Manager";
	public const string TweetField = "TweetField";
	/// <summary>
	/// The value is "TweetPopup" with a lowercase u, while the constant is TweetPopUp. A
	/// case-sensitive comparison against "TweetPopUp" would fail.
	/// </summary>
	public const string TweetPopUp = "TweetPopup";
	public const string lockedLevelSkip = "LockedLevelSkip";
	/// <summary>
	/// Unlike almost every other value here, this one starts with a lowercase letter:
	/// "spawnPositions".
	/// </summary>
	public const string spawnPositions = "spawnPositions";
	/// <summary>
	/// This duplicates defaultPosition above; both hold "DefaultPosition".
	/// </summary>
	public const string DefaultPosition = "DefaultPosition";
	public const string Untagged = "Untagged";
	public const string AINPC = "AINPC";
	public const string FinishLineEffect = "FinishLineEffect";
	public const string WaterPatch = "WaterPatch";
	public const string InnerWall = "InnerWall";
	public const string OuterWall = "OuterWall";
	public const string MapTriggers = "MapTriggers";
	public const string Hurdle = "Hurdle";
	public const string AdNotAvailable = "AdNotAvailable";
	public const string TotalCoins = "TotalCoins";
	public const string MainMenu = "MainMenu";
	public const string LevelObjective = "LevelObjective";
	public const string LevelOutOfCoins = "LevelOutOfCoins";
	public const string LevelFail = "LevelFail";
	public const string LevelComplete = "LevelComplete";
	public const string InAppMessage = "InAppMessage";
	/// <summary>
	/// Saddle, Body, Main and the two rider-side values are short generic names, so they are more
	/// likely to overlap with strings used for other purposes.
	/// </summary>
	public const string Saddle = "Saddle";
	public const string Body = "Body";
	public const string Main = "Main";
	public const string Riders = "Riders";
	public const string RiderLeftSide = "RiderLeftSide";
	public const string RiderRightSide = "RiderRightSide";

	public const string AIRiders = "AIRiders";
	public const string Lap = "Lap";
	public const string Track = "Track";
	public const string DailyRewardMenu = "DailyRewardMenu";
	public const string HurdleParent = "HurdleParent";
	public const string TreeHurdles = "TreeHurdles";
	public const string BoosterMenu = "BoosterMenu";
	public const string Loading = "Loading";
	public const string ModeSelection = "ModeSelection";
	public const string VideoAd = "VideoAd";
	public const string StoreMenu = "StoreMenu";
	public const string BuyConfirmationPopup = "BuyConfirmationPopup";
	public const string SelectionMenuRiders = "SelectionMenuRiders";
	/// <summary>
	/// These two camera values differ only in their trailing digit, so a wrong digit picks the
	/// other camera's string.
	/// </summary>
	public const string HeliCamera1 = "HeliCamera1";
	public const string HeliCamera2 = "HeliCamera2";
	public const string PreviewHelicopter = "PreviewHelicopter";  
	public const string SlowDownNPCTrigger = "SlowDownNPCTrigger";
	public const string CountdownTower = "CountdownTower";
	public const string RateUsConfirmation = "RateUsConfirmation";  
	public const string MoreGamesPopUp = "MoreGamesPopUp";  
	public const string StartingPoint = "StartingPoint";
	public const string Ground = "Ground";
	public const string EndingPoint = "EndingPoint";
	public const string JumpingPoint = "JumpingPoint";
	public const string FallTrigger = "FallTrigger";
	public const string LerpEndingPoint = "LerpEndingPoint";
	public const string LerpStartingPoint = "LerpStartingPoint";
	public const string PlayerTrigger = "PlayerTrigger";
	public const string CameraPosition = "CameraPosition";
	public const string GrabTrigger = "GrabTrigger";
	public const string RotationPath = "RotationPath";
	public const string LerpPoints = "LerpPoints";
	public const string Revive = "Revive";
	public const string PlayerRagdoll = "PlayerRagdoll";
	public const string SelectionMenuPlayers = "SelectionMenuPlayers";
	public const string LevelCompleteFirework = "LevelCompleteFirework";


}
