/*
 * Token pairs an arbitrary item with a key that is stored wrapped in its delimiter, and
 * TokenizedTextBoxCommands exposes one shared routed Delete command.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
    class Token 
    {
        private string _tokenKey;

        public string Delimiter 
        {
            get;
            private set;
        }

        public object Item
        {
            get;
            set;
        }

        public string TokenKey
        {
            get 
            {
                return _tokenKey;
            }

            set
            {
                // The delimiter is wrapped around both sides: with delimiter "%" and value "name",
                // TokenKey reads "%name%". A null delimiter is formatted as empty, which leaves
                // the value unwrapped.
                _tokenKey = String.Format("{0}{1}{2}", Delimiter, value, Delimiter);
            }
        }

        public Token(string delimiter)
        {
            this.Delimiter = delimiter;
        }
    }

    public static class TokenizedTextBoxCommands
    {
        private static RoutedCommand _deleteCommand = new RoutedCommand();
        /// <summary>
        /// One static instance, so every command binding and invoker that refers to Delete uses the
        /// same command.
        /// </summary>
        public static RoutedCommand Delete { get { return _deleteCommand; } }
    }
}
