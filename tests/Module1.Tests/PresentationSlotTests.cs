/*
 * Checks the module's slot for one Aspose.Slides presentation. Assigning the object the slot
 * already holds disposes nothing, resetting disposes the old object, and freeing the root zeroes
 * the slot. A Presentation subclass counts its Dispose calls.
 */
using Aspose.Slides;
using Xunit;

public unsafe class PresentationSlotTests
{
	internal sealed class CountingPresentation : Presentation
	{
		internal int Disposals;

		public override void Dispose()
		{
			Disposals++;
		}
	}

	[Fact]
	public void SlotKeepsAndReplacesThePresentation()
	{
		msclr.auto_gcroot slot;
		Module1.ConstructPresentationRoot(&slot, null);
		Assert.False(Module1.HasPresentation(&slot));
		var first = new CountingPresentation();
		Module1.AssignPresentation(&slot, first);
		Assert.Same(first, Module1.GetPresentation(&slot));
		Assert.True(Module1.HasPresentation(&slot));

		Module1.AssignPresentation(&slot, first);
		Assert.Equal(0, first.Disposals);

		var second = new CountingPresentation();
		Module1.ResetPresentation(&slot, second);
		Assert.Equal(1, first.Disposals);
		Assert.Same(second, Module1.GetPresentation(&slot));

		// Resetting to null disposes the held presentation and leaves the slot empty.
		Module1.ResetPresentation(&slot, null);
		Assert.Equal(1, second.Disposals);
		Assert.False(Module1.HasPresentation(&slot));
		Module1.FreeRoot((PresentationRoot*)&slot);
		Assert.Equal(0L, *(long*)&slot);
	}
}
