using Xunit;

// The WinForms tests share one UI thread and one ApplicationController per program.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
