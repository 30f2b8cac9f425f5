using Velmelia.Windows.Data;
using Velmelia.Windows.UI.Controls;
using System.Windows;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// An input text box for asking for Gen-AI/LLM Chatbot questions
    /// </summary>
    public class GenAIInputBox : OverlayTextBox
    {
        /// <summary>
        /// Runs when Return is pressed, bound by the owner.
        /// </summary>
        public static DependencyProperty SearchCommandProperty;
        public ICommand SearchCommand
        {
            get { return (ICommand)GetValue(SearchCommandProperty); }
            set { SetValue(SearchCommandProperty, value); }
        }

        /// <summary>
        /// Static constructor
        /// </summary>
        static GenAIInputBox()
        {
            SearchCommandProperty = DependencyProperty.Register("SearchCommand", typeof(ICommand), typeof(GenAIInputBox));

            // The instance constructor replaces this key, so each instance actually takes the
            // OverlayTextBox style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GenAIInputBox), new FrameworkPropertyMetadata(typeof(GenAIInputBox)));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GenAIInputBox()
        {
            DefaultStyleKey = typeof(OverlayTextBox);
            Loaded += GenAIInputBox_Loaded;
        }

        private void GenAIInputBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Takes keyboard focus on every Loaded, so typing goes straight into the box when it
            // appears.
            Keyboard.Focus(this);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            //if we're pressing the return key which would normally just cause a linefeed
            if (e.Key == Key.Return)
            {
                //execute the Search command (which will do the search from the text)
                CommandHelper.ExecuteCommand(SearchCommand, this, null);

                // Handled stops the newline reaching the text. The base handler is still called,
                // after the flag is set.
                e.Handled = true;
            }

            base.OnPreviewKeyDown(e);
        }
    }
}
