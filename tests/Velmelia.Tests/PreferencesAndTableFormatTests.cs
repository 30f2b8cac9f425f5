/*
 * Checks two data sources: the cross-references preferences can always be reset to factory
 * defaults, and retriggering a cell format makes it the table format's selected cell format. Both
 * data sources share a single ServiceManager.
 */
using System.Collections.Generic;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class PreferencesAndTableFormatTests
    {
        [Fact]
        public void CrossReferencesCanAlwaysBeResetToTheFactoryDefaults()
        {
            CrossReferencesPreferencesDataSource dataSource = new CrossReferencesPreferencesDataSource(new ServiceManager());

            // CanExecute is true on a freshly made data source, before anything has been changed.
            Assert.True(dataSource.FactoryResetCommand.CanExecute(null));
        }

        [Fact]
        public void ACellFormatRetriggeredBecomesTheTableFormatsSelectedCellFormat()
        {
            ServiceManager services = new ServiceManager();
            TableFormatDataSource format = new TableFormatDataSource(services);
            CellFormatDataSource first = new CellFormatDataSource(services, format);
            CellFormatDataSource second = new CellFormatDataSource(services, format);
            List<string> changes = new List<string>();
            format.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);

            // Each retrigger selects its cell format on the shared table format: first, then
            // second, then second again.
            first.RetriggerCommand.Execute(null);
            second.RetriggerCommand.Execute(null);
            second.RetriggerCommand.Execute(null);

            Assert.Same(second, format.SelectedCellFormat);
            // Selecting the selected cell format again tells nothing.
            Assert.Equal(new[] { "SelectedCellFormat", "SelectedCellFormat" }, changes);
        }
    }
}
