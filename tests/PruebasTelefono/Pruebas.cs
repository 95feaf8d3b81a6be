using Xunit;

// The phone is one per process: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
