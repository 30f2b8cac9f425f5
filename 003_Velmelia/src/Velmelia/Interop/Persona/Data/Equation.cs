/*
 * Presents one native procedural-texture equation to bound UI. Init builds an observable list of
 * EquationChannel entries: the colour format sets the layout, m_channelMask and the native
 * inputChannels set each entry's flags, and InteropStringManager supplies the labels.
 * PropertyChanged then tells listeners to re-read Channels and IsEnabled. Channels is filled only
 * by Init, so Init must run again whenever the format, the mask or the native inputs change. The
 * EquationHandle is owned by this object and disposed with it.
 */
namespace Velmelia.Interop.Persona.Data
{
    using System;
    using System.ComponentModel;
    using System.Collections.ObjectModel;

    public class Equation : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Owned handle. Init dereferences it only after the null test, and Dispose disposes it
        /// without a null check of its own.
        /// </summary>
        private readonly EquationHandle m_equation;
        private string m_title;
        private ObservableCollection<EquationChannel> m_channels;
        private int m_index;
        /// <summary>
        /// One bit per channel in list order, 1, 2, 4 and 8, plus 16 for the CMYK alpha. A clear
        /// bit turns off both flags of that channel.
        /// </summary>
        private int m_channelMask;
        /// <summary>
        /// Chooses which channel set Init builds. A value that matches no case leaves Channels
        /// empty.
        /// </summary>
        private ProceduralTextureConfig.ColourFormat m_format;

        public string Title
        {
            get { return m_title; }
        }

        public int Index
        {
            get { return m_index; }
        }

        /// <summary>
        /// True when the handle holds a native pointer, which is the only case in which Init builds
        /// channels.
        /// </summary>
        public unsafe bool IsEnabled
        {
            get { return m_equation.op_Inequality(null); }
        }

        public virtual ObservableCollection<EquationChannel> Channels
        {
            get { return m_channels; }
        }
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Within this class, raised only from Init, for Channels and IsEnabled.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        #endregion
        #region Raise PropertyChanged Event

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // The ?. operator copies the delegate first, so a listener that unsubscribes mid-call
            // causes no null dereference. With no listeners nothing happens.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        /// <summary>
        /// Rebuilds Channels from the colour format, m_channelMask and the native inputChannels.
        /// Channels and IsEnabled are announced afterwards, so a binding to Channels sees the new
        /// collection.
        /// </summary>
        internal unsafe void Init()
        {
            // A new collection on each call. Anyone still holding the previous one keeps its old
            // entries and gets no change events for it.
            m_channels = new ObservableCollection<EquationChannel>();
            // A null handle leaves the new collection empty.
            if (m_equation.op_Inequality(null))
            {
                // Every case tests the mask and inputChannels bits in the same way. Only the
                // number of entries and their labels differ, from five for CMYK down to one for
                // GREYSCALE.
                switch (m_format)
                {
                    case ProceduralTextureConfig.ColourFormat.RGB:
                        {
                            // Each entry takes its bit and two flags. The first is set when
                            // m_channelMask has the bit; the second also needs the bit in the
                            // native inputChannels. For example, mask 5 with inputChannels 1 gives
                            // R (true, true), G (false, false), B (true, false) and A (false,
                            // false). The labels are a short and a long string from
                            // InteropStringManager.
                            m_channels.Add(new EquationChannel(1, (m_channelMask & 1) != 0, (m_channelMask & 1) != 0 && (m_equation.op_MemberSelection()->inputChannels & 1) != 0,
                                        InteropStringManager.Instance.GetString("R", "Colour channel RGB R"),
                                        InteropStringManager.Instance.GetString("Red channel", "Colour channel RGB Red")));

                            // Each entry dereferences the native pointer again to read
                            // inputChannels, so the handle must stay valid for the whole switch.
                            m_channels.Add(new EquationChannel(2, (m_channelMask & 2) != 0, (m_channelMask & 2) != 0 && (m_equation.op_MemberSelection()->inputChannels & 2) != 0,
                                        InteropStringManager.Instance.GetString("G", "Colour channel RGB G"),
                                        InteropStringManager.Instance.GetString("Green channel", "Colour channel RGB Green")));

                            m_channels.Add(new EquationChannel(4, (m_channelMask & 4) != 0, (m_channelMask & 4) != 0 && (m_equation.op_MemberSelection()->inputChannels & 4) != 0,
                                        InteropStringManager.Instance.GetString("B", "Colour channel RGB B"),
                                        InteropStringManager.Instance.GetString("Blue channel", "Colour channel RGB Blue")));

                            // Alpha comes after the three colour channels, at bit 8.
                            m_channels.Add(new EquationChannel(8, (m_channelMask & 8) != 0, (m_channelMask & 8) != 0 && (m_equation.op_MemberSelection()->inputChannels & 8) != 0,
                                        InteropStringManager.Instance.GetString("A", "Colour channel Alpha A"),
                                        InteropStringManager.Instance.GetString("Alpha channel", "Colour channel Alpha")));

                            break;
                        }
                    case ProceduralTextureConfig.ColourFormat.CMYK:
                        {
                            m_channels.Add(new EquationChannel(1, (m_channelMask & 1) != 0, (m_channelMask & 1) != 0 && (m_equation.op_MemberSelection()->inputChannels & 1) != 0,
                                        InteropStringManager.Instance.GetString("C", "Colour channel CMYK C"),
                                        InteropStringManager.Instance.GetString("Cyan channel", "Colour channel CMYK Cyan")));

                            m_channels.Add(new EquationChannel(2, (m_channelMask & 2) != 0, (m_channelMask & 2) != 0 && (m_equation.op_MemberSelection()->inputChannels & 2) != 0,
                                        InteropStringManager.Instance.GetString("M", "Colour channel CMYK M"),
                                        InteropStringManager.Instance.GetString("Magenta channel", "Colour channel CMYK Magenta")));

                            m_channels.Add(new EquationChannel(4, (m_channelMask & 4) != 0, (m_channelMask & 4) != 0 && (m_equation.op_MemberSelection()->inputChannels & 4) != 0,
                                        InteropStringManager.Instance.GetString("Y", "Colour channel CMYK Y"),
                                        InteropStringManager.Instance.GetString("Yellow channel", "Colour channel CMYK Yellow")));

                            m_channels.Add(new EquationChannel(8, (m_channelMask & 8) != 0, (m_channelMask & 8) != 0 && (m_equation.op_MemberSelection()->inputChannels & 8) != 0,
                                        InteropStringManager.Instance.GetString("K", "Colour channel CMYK K"),
                                        InteropStringManager.Instance.GetString("Black channel", "Colour channel CMYK Black")));

                            // Alpha moves to bit 16 because the four ink channels already take
                            // bits 1 to 8, so CMYK masks are five bits wide.
                            m_channels.Add(new EquationChannel(16, (m_channelMask & 16) != 0, (m_channelMask & 16) != 0 && (m_equation.op_MemberSelection()->inputChannels & 16) != 0,
                                        InteropStringManager.Instance.GetString("A", "Colour channel Alpha A"),
                                        InteropStringManager.Instance.GetString("Alpha channel", "Colour channel Alpha")));

                            break;
                        }
                    case ProceduralTextureConfig.ColourFormat.LAB:
                        {
                            m_channels.Add(new EquationChannel(1, (m_channelMask & 1) != 0, (m_channelMask & 1) != 0 && (m_equation.op_MemberSelection()->inputChannels & 1) != 0,
                                        InteropStringManager.Instance.GetString("L", "Colour channel LAB L"),
                                        InteropStringManager.Instance.GetString("Luminosity channel", "Colour channel LAB Luminosity")));

                            // The two opponent channels use the short labels LA and LB.
                            m_channels.Add(new EquationChannel(2, (m_channelMask & 2) != 0, (m_channelMask & 2) != 0 && (m_equation.op_MemberSelection()->inputChannels & 2) != 0,
                                        InteropStringManager.Instance.GetString("LA", "Colour channel LAB LA"),
                                        InteropStringManager.Instance.GetString("A Opponent channel", "Colour channel LAB A Opponent")));

                            m_channels.Add(new EquationChannel(4, (m_channelMask & 4) != 0, (m_channelMask & 4) != 0 && (m_equation.op_MemberSelection()->inputChannels & 4) != 0,
                                        InteropStringManager.Instance.GetString("LB", "Colour channel LAB LB"),
                                        InteropStringManager.Instance.GetString("B Opponent channel", "Colour channel LAB B Opponent")));
                            
                            // LAB alpha sits at bit 8, as in RGB.
                            m_channels.Add(new EquationChannel(8, (m_channelMask & 8) != 0, (m_channelMask & 8) != 0 && (m_equation.op_MemberSelection()->inputChannels & 8) != 0,
                                        InteropStringManager.Instance.GetString("A", "Colour channel Alpha A"),
                                        InteropStringManager.Instance.GetString("Alpha channel", "Colour channel Alpha")));

                            break;
                        }
                    case ProceduralTextureConfig.ColourFormat.MONOCHROME:
                        {
                            // Intensity is at bit 1 and alpha at bit 2.
                            m_channels.Add(new EquationChannel(1, (m_channelMask & 1) != 0, (m_channelMask & 1) != 0 && (m_equation.op_MemberSelection()->inputChannels & 1) != 0,
                                        InteropStringManager.Instance.GetString("I", "Colour channel Grey I"),
                                        InteropStringManager.Instance.GetString("Intensity channel", "Colour channel Grey Intensity")));
                            // With only two entries, mask bits above 2 have no effect in this
                            // format.
                            m_channels.Add(new EquationChannel(2, (m_channelMask & 2) != 0, (m_channelMask & 2) != 0 && (m_equation.op_MemberSelection()->inputChannels & 2) != 0,
                                        InteropStringManager.Instance.GetString("A", "Colour channel Alpha A"),
                                        InteropStringManager.Instance.GetString("Alpha channel", "Colour channel Alpha")));
                            break;
                        }
                    case ProceduralTextureConfig.ColourFormat.GREYSCALE:
                        {
                            // A single entry at bit 1 that carries the alpha labels.
                            m_channels.Add(new EquationChannel(1, (m_channelMask & 1) != 0, (m_channelMask & 1) != 0 && (m_equation.op_MemberSelection()->inputChannels & 1) != 0,
                                        InteropStringManager.Instance.GetString("A", "Colour channel Alpha A"),
                                        InteropStringManager.Instance.GetString("Alpha channel", "Colour channel Alpha")));
                            break;
                        }
                }
            }
            // Raised even when the handle is null, so listeners re-read Channels and IsEnabled
            // after every Init.
            OnPropertyChanged(nameof(Channels));
            OnPropertyChanged(nameof(IsEnabled));
        }

        public void ReservedHook()
        {
        }
        #region Dispose
        /// <summary>
        /// Only an explicit Dispose releases the equation handle.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_equation.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
