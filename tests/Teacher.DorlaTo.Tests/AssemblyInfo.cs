using Xunit;

// Forms and the Mono test host don't take test groups running side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
