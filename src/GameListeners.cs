/// <summary>
/// The listener interfaces that the listener components hold; nothing calls them yet, so they
/// have no members.
/// </summary>
public interface ICoinsListener { }

public interface IFeverListener { }

public interface IGameStateListener { }

public interface ILevelPlayerShootListener { }

public interface ILevelScoreListener { }

public interface IScoreListener { }
