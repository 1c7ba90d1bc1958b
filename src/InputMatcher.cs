/*
 * Hands out cached matchers for the Input context's components. Each is built on first read with
 * the context's component names attached, so it prints readable names. AllOf and AnyOf pass
 * straight through to Matcher<InputEntity>.
 */
using Entitas;

public sealed class InputMatcher {

    static IMatcher<InputEntity> _matcherTap;

    public static IMatcher<InputEntity> Tap {
        get {
            // The first read builds an AllOf matcher on the Tap index and stores it; later reads
            // return that same object, so InputContext's GetGroup call keeps getting one group.
            if (_matcherTap == null) {
                // The cast reaches componentNames, which the concrete Matcher class carries and
                // the returned interface does not expose.
                var matcher = (Matcher<InputEntity>)Matcher<InputEntity>.AllOf(InputComponentsLookup.Tap);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherTap = matcher;
            }

            return _matcherTap;
        }
    }

    static IMatcher<InputEntity> _matcherTimerDestroy;

    public static IMatcher<InputEntity> TimerDestroy {
        get {
            if (_matcherTimerDestroy == null) {
                var matcher = (Matcher<InputEntity>)Matcher<InputEntity>.AllOf(InputComponentsLookup.TimerDestroy);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherTimerDestroy = matcher;
            }

            return _matcherTimerDestroy;
        }
    }

    /// <summary>
    /// Plain pass-throughs, so callers can build matchers without naming the entity type.
    /// </summary>
    public static IAllOfMatcher<InputEntity> AllOf(params int[] indices) {
        return Matcher<InputEntity>.AllOf(indices);
    }

    public static IAllOfMatcher<InputEntity> AllOf(params IMatcher<InputEntity>[] matchers) {
        return Matcher<InputEntity>.AllOf(matchers);
    }

    public static IAnyOfMatcher<InputEntity> AnyOf(params int[] indices) {
        return Matcher<InputEntity>.AnyOf(indices);
    }

    public static IAnyOfMatcher<InputEntity> AnyOf(params IMatcher<InputEntity>[] matchers) {
        return Matcher<InputEntity>.AnyOf(matchers);
    }
}
