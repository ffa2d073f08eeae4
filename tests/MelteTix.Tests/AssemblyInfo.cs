using Xunit;

// Tests share the suite's global state (language, GLOBAL_*, the AppDomain configuration store).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
