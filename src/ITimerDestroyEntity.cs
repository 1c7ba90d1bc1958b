/// <summary>
/// The TimerDestroy members that GameEntity and InputEntity share, so a system can count down
/// either context's timers.
/// </summary>
public interface ITimerDestroyEntity {

    TimerDestroyComponent timerDestroy { get; }
    bool hasTimerDestroy { get; }

    void AddTimerDestroy(float newTimer);
    void ReplaceTimerDestroy(float newTimer);
    void RemoveTimerDestroy();
}
