using Xunit;

// The services and the channel listen on fixed localhost ports: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
