using Xunit;

// Windows Forms under Mono is not thread-safe
[assembly: CollectionBehavior(DisableTestParallelization = true)]
