using Lorbefen.MediaGis.StringManager;
using Xunit;

namespace Animator.Tests
{
    public class StringsTests
    {
        [Fact]
        public void DesignerPropertyReadsEmbeddedResx()
        {
            Assert.Equal("Cannot undo", Strings.Undo_CantUndo);
            Assert.Equal("{0} shapes selected", Strings.DefaultAction_NumSelShapes);
        }
    }
}
