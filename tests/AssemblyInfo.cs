using Xunit;

// The presentation models' callback slots are static, and the job manager's tests run threads of
// their own: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
