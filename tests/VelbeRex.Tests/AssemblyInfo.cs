using Xunit;

// The framework keeps its state in static singletons and one frame loop, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
