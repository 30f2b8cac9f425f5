/*
 * Checks when the reading order data source asks again whether Add Article can run. A small
 * subclass turns the document-change hook into a call the test can make. A shared notification
 * service raises a tool change, and a counter on CanExecuteChanged records each time the command
 * is asked again. The steps run in order, first while the page is hidden and then while it is
 * shown.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class ReadingOrderPageTests
    {
        /// <summary>
        /// The subclass only forwards SwitchDocument to OnDocumentChanged.
        /// </summary>
        private class ReadingOrderPage : ReadingOrderPageDataSource
        {
            public ReadingOrderPage(ServiceManager services) : base(services)
            {
            }

            public void SwitchDocument()
            {
                OnDocumentChanged();
            }
        }

        [Fact]
        public void ReadingOrderAsksItsButtonsOnAToolChangeAndReadsANewDocumentOnlyWhileShown()
        {
            NotificationService notifications = new NotificationService();
            ServiceManager services = new ServiceManager();
            // The same instance is kept so the test can raise the tool change on it below.
            services.AddService<INotificationService>(notifications);
            ReadingOrderPage dataSource = new ReadingOrderPage(services);
            int asked = 0;
            // Each raise adds one, so the checks below trace 0, 1, 2 and then 3.
            dataSource.AddArticleCommand.CanExecuteChanged += (sender, e) => asked++;

            // Hidden, a document switch reads nothing; a tool change still asks Add Article again.
            dataSource.SwitchDocument();
            Assert.Equal(0, asked);
            notifications.Raise_CurrentViewToolChanged(this, new DocumentViewEventArgs(null));
            Assert.Equal(1, asked);

            // Shown, the page reads the order, and reads it again for the next document.
            dataSource.IsVisible = true;
            // Being shown reads the order once, which makes the second ask.
            Assert.Equal(2, asked);
            dataSource.SwitchDocument();
            Assert.Equal(3, asked);
        }
    }
}
