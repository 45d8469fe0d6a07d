// Stand-in for the paid Aspose.Slides library, which may not be used here: only the member the
// module calls. A presentation here holds no document, so disposing it has nothing to release.
using System;

namespace Aspose.Slides
{
	public class Presentation : IDisposable
	{
		public virtual void Dispose()
		{
		}
	}
}
