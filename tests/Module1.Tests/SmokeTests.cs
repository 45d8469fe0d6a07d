using System;
using Xunit;

public unsafe class SmokeTests
{
	[Fact]
	public void Starts()
	{
		Assert.Equal(1, Module1.initialized);
		Assert.Equal(f.Progress.Finished, Module1.initializedPerProcess);
		Console.WriteLine("domain default: " + AppDomain.CurrentDomain.IsDefaultAppDomain());
	}
}
