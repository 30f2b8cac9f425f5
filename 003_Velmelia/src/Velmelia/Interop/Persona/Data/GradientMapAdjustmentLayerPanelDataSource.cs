/*
 * Backs a gradient map adjustment panel: it holds the gradient fill being edited, a selected stop
 * index, and insert, copy, delete and reverse commands that edit that fill. Each command handler
 * edits the fill in place and replaces it with a new GradientFillDataSource built from it. It then
 * announces the GradientFill change, passes the change on to the inherited EnqueueCommand, and
 * finally moves SelectedIndex, whose setter makes every command re-check whether it can run. All
 * four Can methods return false while no fill is assigned.
 */
using System;
using Velmelia.Interop.Persona.CommonPropertyCollections;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    #region GradientMapAdjustmentLayerPanelDataSource

    public class GradientMapAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
    {
        /// <summary>
        /// The title comes from a temporary add-layer command that is disposed at once. If anything
        /// before dispose = false throws, the finally block disposes this half-built instance
        /// before the exception leaves the constructor. The selection starts at 1, but no fill is
        /// set here, so every command stays disabled until GradientFill is assigned.
        /// </summary>
        public GradientMapAdjustmentLayerPanelDataSource()
        {
            bool dispose = true;
            try
            {
                using (AddGradientMapAdjustmentLayerCommand command = new AddGradientMapAdjustmentLayerCommand())
                {
                    m_title = command.Text;
                }

                m_insertCommand =
                    new DelegateCommand(OnInsert, CanInsert);
                m_deleteCommand =
                    new DelegateCommand(OnDelete, CanDelete);
                m_copyCommand =
                    new DelegateCommand(OnCopy, CanCopy);
                m_reverseCommand =
                    new DelegateCommand(OnReverse, CanReverse);

                m_selectedIndex = 1;

                dispose = false;
            }
            finally
            {
                if (dispose)
                {
                    Dispose();
                }
            }
        }

        #region Properties

        public GradientFillDataSource GradientFill
        {
            get
            {
                return m_gradientFill;
            }
            set
            {
                m_gradientFill = value;

                // Assigning the property notifies bindings, queues a layer update and
                // re-evaluates the commands against the new fill.
                OnPropertyChanged("GradientFill");
                OnGradientFillChanged();
                RaiseCanExecute();
            }
        }

        /// <summary>
        /// There is no range check and no equality check, so every assignment, even of the same
        /// value, raises the notice and re-evaluates all four commands. Out-of-range values are
        /// rejected only by the Can methods.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return m_selectedIndex;
            }
            set
            {
                m_selectedIndex = value;

                OnPropertyChanged("SelectedIndex");
                RaiseCanExecute();
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Like the other command properties, this notifies only when the new command differs under
        /// object.Equals. RaiseCanExecute reads the same field, so a replacement command still
        /// receives later can-execute notices.
        /// </summary>
        public virtual DelegateCommand InsertCommand
        {
            get
            {
                return m_insertCommand;
            }
            set
            {
                if (!object.Equals(m_insertCommand, value))
                {
                    m_insertCommand = value;

                    OnPropertyChanged("InsertCommand");
                }
            }
        }

        public virtual DelegateCommand DeleteCommand
        {
            get
            {
                return m_deleteCommand;
            }
            set
            {
                if (!object.Equals(m_deleteCommand, value))
                {
                    m_deleteCommand = value;

                    OnPropertyChanged("DeleteCommand");
                }
            }
        }

        public virtual DelegateCommand ReverseCommand
        {
            get
            {
                return m_reverseCommand;
            }
            set
            {
                if (!object.Equals(m_reverseCommand, value))
                {
                    m_reverseCommand = value;

                    OnPropertyChanged("ReverseCommand");
                }
            }
        }

        public virtual DelegateCommand CopyCommand
        {
            get
            {
                return m_copyCommand;
            }
            set
            {
                if (!object.Equals(m_copyCommand, value))
                {
                    m_copyCommand = value;

                    OnPropertyChanged("CopyCommand");
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Both the GradientFill setter and each command handler call this after the fill reference
        /// changes, so an override that skips the base call stops the EnqueueCommand hand-off for
        /// all of them.
        /// </summary>
        protected virtual void OnGradientFillChanged()
        {
            EnqueueCommand();
        }

        #endregion

        #region Methods

        #region AdjustmentLayerPanelDataSource

        protected override AdjustmentIndex.Value GetAdjustmentType()
        {
            return AdjustmentIndex.Value.GradientMap;
        }

        #endregion

        /// <summary>
        /// Makes all four commands re-query their Can methods. GC.KeepAlive keeps this instance
        /// reachable until the raises have finished.
        /// </summary>
        private void RaiseCanExecute()
        {
            m_insertCommand.RaiseCanExecuteChanged();
            m_copyCommand.RaiseCanExecuteChanged();
            m_deleteCommand.RaiseCanExecuteChanged();
            m_reverseCommand.RaiseCanExecuteChanged();

            System.GC.KeepAlive(this);
        }

        private void OnInsert(object parameter)
        {
            m_gradientFill.InsertAfter(m_selectedIndex);
            // Wrapping the edited fill means the property now holds a different reference than
            // before the edit. The setter is bypassed here, so RaiseCanExecute runs later through
            // the SelectedIndex setter instead.
            m_gradientFill = new GradientFillDataSource(m_gradientFill);

            OnPropertyChanged("GradientFill");
            OnGradientFillChanged();

            // This is set last, through the property, so the commands re-check against both the
            // new fill and the moved index. For example, a selection of 1 becomes 2.
            SelectedIndex = m_selectedIndex + 1;
        }

        /// <summary>
        /// Enabled for indexes 0 through Count - 2, that is, any stop but the last. For example,
        /// Count = 3 allows 0 and 1 but not 2, and a Count of 0 or 1 allows none. The field is read
        /// once into a local before the checks.
        /// </summary>
        private bool CanInsert(object parameter)
        {
            bool result = false;

            GradientFillDataSource gradientFill = m_gradientFill;
            if (gradientFill != null)
            {
                int selectedIndex = m_selectedIndex;
                if (selectedIndex >= 0 && selectedIndex < gradientFill.Count - 1)
                {
                    result = true;
                }
            }

            System.GC.KeepAlive(this);
            return result;
        }

        private void OnDelete(object parameter)
        {
            m_gradientFill.DeleteAt(m_selectedIndex);
            m_gradientFill = new GradientFillDataSource(m_gradientFill);
            OnPropertyChanged("GradientFill");
            OnGradientFillChanged();

            // CanDelete requires an index above 0, so stepping back one never goes below 0.
            SelectedIndex = m_selectedIndex - 1;
        }

        /// <summary>
        /// Stricter than CanInsert, because both the first and last stops are excluded and only
        /// indexes 1 through Count - 2 qualify. For example, Count = 3 allows only 1, and Count = 2
        /// allows none.
        /// </summary>
        private bool CanDelete(object parameter)
        {
            bool result = false;

            GradientFillDataSource gradientFill = m_gradientFill;
            if (gradientFill != null)
            {
                int selectedIndex = m_selectedIndex;
                if (selectedIndex > 0 && selectedIndex < gradientFill.Count - 1)
                {
                    result = true;
                }
            }

            System.GC.KeepAlive(this);
            return result;
        }

        private void OnCopy(object parameter)
        {
            m_gradientFill.CopyAfter(m_selectedIndex);
            m_gradientFill = new GradientFillDataSource(m_gradientFill);

            OnPropertyChanged("GradientFill");
            OnGradientFillChanged();

            SelectedIndex = m_selectedIndex + 1;
        }

        /// <summary>
        /// Uses the same rule as CanInsert: any index from 0 to Count - 2.
        /// </summary>
        private bool CanCopy(object parameter)
        {
            bool result = false;

            GradientFillDataSource gradientFill = m_gradientFill;
            if (gradientFill != null)
            {
                int selectedIndex = m_selectedIndex;
                if (selectedIndex >= 0 && selectedIndex < gradientFill.Count - 1)
                {
                    result = true;
                }
            }

            System.GC.KeepAlive(this);
            return result;
        }

        private void OnReverse(object parameter)
        {
            m_gradientFill.Reverse();
            m_gradientFill = new GradientFillDataSource(m_gradientFill);

            OnPropertyChanged("GradientFill");
            OnGradientFillChanged();

            int selectedIndex = m_selectedIndex;
            // Mirrors the selection using the new fill's Count. For example, Count = 4 and index 1
            // give 4 - 1 - 1 = 2.
            SelectedIndex = m_gradientFill.Count - selectedIndex - 1;
        }

        /// <summary>
        /// Needs at least two stops; the selected index is not checked here.
        /// </summary>
        private bool CanReverse(object parameter)
        {
            bool result = false;

            GradientFillDataSource gradientFill = m_gradientFill;
            if (gradientFill != null)
            {
                if (gradientFill.Count > 1)
                {
                    result = true;
                }
            }

            System.GC.KeepAlive(this);
            return result;
        }

        #endregion

        #region Member Variables

        private DelegateCommand m_insertCommand;
        private DelegateCommand m_deleteCommand;
        private DelegateCommand m_reverseCommand;
        private DelegateCommand m_copyCommand;

        /// <summary>
        /// Null until GradientFill is assigned. Every command handler replaces it with a new
        /// wrapper around the edited fill.
        /// </summary>
        private GradientFillDataSource m_gradientFill;
        private int m_selectedIndex;

        #endregion
    }

    #endregion
}
