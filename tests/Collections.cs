using Xunit;

// The form tests run one at a time, on the one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
