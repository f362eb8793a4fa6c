using Xunit;

// The device stand-in is one touch screen for the whole process, and the forms share one UI
// thread: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
