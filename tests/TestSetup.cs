using Xunit;

// The tests share the program's static state (Globals, the open ADK company, the Figurator login) and open forms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
