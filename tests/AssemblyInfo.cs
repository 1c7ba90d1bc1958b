using Xunit;

// The scenes, the engine's objects and the contexts are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
