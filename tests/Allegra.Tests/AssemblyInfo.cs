using Xunit;

// Windows Forms controls belong to the thread that made them: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
