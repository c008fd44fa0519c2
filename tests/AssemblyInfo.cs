using Xunit;

// The forms and the data layer share static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
