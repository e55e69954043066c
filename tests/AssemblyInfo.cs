// Tests share the registry, files beside the program and server ports, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
