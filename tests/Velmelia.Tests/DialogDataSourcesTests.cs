using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Velmelia.Affinity.Services;
using Velmelia.Affinity.Settings;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Units;
using Xunit;

namespace Velmelia.Tests
{
    public class DialogDataSourcesTests
    {
        /// <summary>
        /// The data sources are made without their constructors, which ask the application for
        /// services the tests don't have.
        /// </summary>
        private static T Open<T>()
        {
            return (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
        }

        [Fact]
        public void ANewDocumentOpensOnTheLastSettingsAndKeepsWhatIsCommitted()
        {
            DocumentSettings saved = new DocumentSettings
            {
                NewDocUnitType = (int)UnitType.Inch,
                NewDocWidth = 8.5,
                NewDocHeight = 11,
                NewDocDPI = 300,
                NewDocMarginLeft = 1
            };

            NewDocumentDataSource dataSource = Open<NewDocumentDataSource>();
            dataSource.Initialise(saved);
            Assert.Equal(new UnitValue(8.5, UnitType.Inch), dataSource.Width);
            Assert.True(dataSource.IsPortrait);

            // Turned to landscape, the sides swap; committed in millimetres, they are kept so.
            dataSource.IsPortrait = false;
            dataSource.DocumentUnits = new UnitWrapper { UnitType = UnitType.Millimeter };
            dataSource.IsTransparent = true;
            dataSource.Commit(saved);

            Assert.Equal((int)UnitType.Millimeter, saved.NewDocUnitType);
            Assert.Equal(279.4, saved.NewDocWidth.Value, 6);
            Assert.Equal(215.9, saved.NewDocHeight.Value, 6);
            Assert.Equal(25.4, saved.NewDocMarginLeft.Value, 6);
            Assert.Equal(300, saved.NewDocDPI);
            Assert.True(saved.NewDocTransparent);
        }

        [Fact]
        public void DeletingPagesKeepsTheChoiceItCommits()
        {
            DeletePagesDataSource dataSource = Open<DeletePagesDataSource>();
            dataSource.FromPage = 4;
            dataSource.PageCount = 2;
            dataSource.Commit();
            Assert.Equal((4, 2), (dataSource.FromPage, dataSource.PageCount));
        }

        [Fact]
        public void SwitchingDocumentsGoesRoundTheViewsEitherWay()
        {
            List<string> views = new List<string> { "first", "second", "third" };

            Assert.Equal("second", DocumentViewService.GetNextView(views, "first", false));
            Assert.Equal("first", DocumentViewService.GetNextView(views, "third", false));
            Assert.Equal("third", DocumentViewService.GetNextView(views, "first", true));
            // From no current view, the first going forward and the last going back.
            Assert.Equal("first", DocumentViewService.GetNextView(views, null, false));
            Assert.Equal("third", DocumentViewService.GetNextView(views, null, true));
            Assert.Null(DocumentViewService.GetNextView(new List<string>(), null, false));
        }
    }
}
