/*
 * Backs a links page by holding a list of link targets for the interfaces of selected objects and
 * three commands, and keeps both in step with the interop service. AttachNotifications subscribes
 * to the service's selection and document-history events, builds the target list and refreshes
 * from the selection. After that, each of those events calls UpdateFromSelection, while a change
 * of current document rebuilds the list. DetachNotifications removes the same handlers, and
 * Dispose calls it before handing off to the base class.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Windows;
using Serialization = System.Xaml.XamlServices;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    public partial class LinksPageDataSource : PageDataSource
    {
        #region Member Variables
        /// <summary>
        /// Replaced as a whole by Populate rather than edited in place. It stays null until
        /// Populate first runs, so Targets returns null before AttachNotifications or a document
        /// change.
        /// </summary>
        private List<LinkTarget> m_targets;
        private DelegateCommand m_unlinkCommand;
        private DelegateCommand m_cyclePreviousCommand;
        private DelegateCommand m_cycleNextCommand;
        #endregion


        #region Constructors
        public LinksPageDataSource()
        {
            try
            {
                // The commands are created once here and exposed through get-only properties, so
                // bindings to them stay valid across Populate calls.
                m_unlinkCommand = new DelegateCommand(OnUnlink);
                m_cyclePreviousCommand = new DelegateCommand(OnCyclePrevious);
                m_cycleNextCommand = new DelegateCommand(OnCycleNext);
            }
            catch
            {
                // If creating a command throws, the caller never receives the object and cannot
                // dispose it, so the base resources are released here before the original
                // exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }
        #endregion


        #region Methods
        #pragma warning disable 1591

        /// <summary>
        /// Each call adds the three handlers again, because += on an event does not check for
        /// duplicates. Calling this twice without DetachNotifications makes each event run
        /// UpdateFromSelection twice, so pair every call with one DetachNotifications.
        /// </summary>
        public void AttachNotifications()
        {
            var interopService = Application.Current.GetService<InteropService>();

            interopService.NewSelectionNotification += InteropService_NewSelectionNotification;
            interopService.DocumentHistoryChangedNotification += InteropService_DocumentHistoryChangedNotification;
            interopService.DocumentHistoryIndexChangedNotification += InteropService_DocumentHistoryIndexChangedNotification;

            // Populate runs first, so UpdateFromSelection runs only after m_targets has been
            // assigned.
            Populate();
            UpdateFromSelection();
        }

        public void DetachNotifications()
        {
            var interopService = Application.Current.GetService<InteropService>();

            interopService.NewSelectionNotification -= InteropService_NewSelectionNotification;
            interopService.DocumentHistoryChangedNotification -= InteropService_DocumentHistoryChangedNotification;
            interopService.DocumentHistoryIndexChangedNotification -= InteropService_DocumentHistoryIndexChangedNotification;

            // Keeps this instance reachable until the unsubscriptions above have finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// All three service events lead to the same refresh, and none of them reads its event
        /// arguments.
        /// </summary>
        private void InteropService_NewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
        {
            UpdateFromSelection();
        }

        private void InteropService_DocumentHistoryChangedNotification(object sender, DocumentHistoryChangedNotificationEventArgs e)
        {
            UpdateFromSelection();
        }

        private void InteropService_DocumentHistoryIndexChangedNotification(object sender, DocumentHistoryIndexChangedNotificationEventArgs e)
        {
            UpdateFromSelection();
        }

        /// <summary>
        /// The base handler runs first, and then the list is rebuilt with new target instances.
        /// Unlike the service events, this path does not call UpdateFromSelection.
        /// </summary>
        protected override void OnCurrentDocumentChanged()
        {
            base.OnCurrentDocumentChanged();
            Populate();
        }

        public void Populate()
        {
            // A new list replaces the old one on each call, so a reference held to the previous
            // list or its targets no longer matches Targets. The "All" entry comes first and is
            // the only entry whose IsFixed is overridden here.
            m_targets = new List<LinkTarget>()
				{
					new TypedLinkTarget_All(),
					new TransformLinkTarget("LinkTarget_TransformInterface"),
					new MutableRasterLinkTarget("LinkTarget_MutableRasterInterface"),
					new BlendModeLinkTarget("LinkTarget_BlendModeInterface"),
					new VisibilityLinkTarget("LinkTarget_VisibilityInterface"),
					new FilterEffectsLinkTarget("LinkTarget_FilterEffectsInterface"),
					new ShapeLinkTarget("LinkTarget_ShapeInterface"),
					new MutableCurvesLinkTarget("LinkTarget_MutableCurvesInterface"),
					new AdjustmentParamsLinkTarget("LinkTarget_AdjustmentParamsInterface"),
					new BrushFillLinkTarget("LinkTarget_BrushFillInterface"),
					new LineStyleLinkTarget("LinkTarget_LineStyleInterface"),
					new FilterParamsLinkTarget("LinkTarget_FilterParamsInterface"),
					new StoryLinkTarget("LinkTarget_StoryInterface"),
				};

            // By the usual INotifyPropertyChanged convention, a null name signals that every
            // property may have changed, so bindings re-read Targets and the commands together.
            OnPropertyChanged(null);
        }

        #endregion


        #region Properties
        public virtual DelegateCommand UnlinkCommand => m_unlinkCommand;

        public virtual DelegateCommand CyclePreviousCommand => m_cyclePreviousCommand;

        public virtual DelegateCommand CycleNextCommand => m_cycleNextCommand;

        public virtual List<LinkTarget> Targets
        {
            get
            {
                return m_targets;
            }
            set
            {
                // The static Equals compares two lists by reference, since List<T> does not
                // override Equals. Assigning the same list raises nothing, while a new list with
                // identical contents still raises the change.
                if(!Equals(m_targets, value))
                {
                    m_targets = value;
                    OnPropertyChanged(nameof(Targets));
                }
            }
        }
        #endregion
        #pragma warning restore 1591

        #region TypedLinkTargets

        /// <summary>
        /// The link target of one interface of the selected objects (transform, blend mode, ...):
        /// its title and tooltip are the strings of the given name and of that name with
        /// "_ToolTip".
        /// </summary>
        public class TypedLinkTarget : LinkTarget
        {
            /// <summary>
            /// For example, "LinkTarget_ShapeInterface" gives the title string of that id and the
            /// tooltip string of "LinkTarget_ShapeInterface_ToolTip".
            /// </summary>
            public TypedLinkTarget(string stringId)
                : base(Application.Current.GetString(stringId), Application.Current.GetString(stringId + "_ToolTip"))
            {
            }
        }

        /// <summary>
        /// These subclasses add no members and differ from TypedLinkTarget only in their type.
        /// </summary>
        public class TransformLinkTarget : TypedLinkTarget { public TransformLinkTarget(string stringId) : base(stringId) { } }
        public class MutableRasterLinkTarget : TypedLinkTarget { public MutableRasterLinkTarget(string stringId) : base(stringId) { } }
        public class BlendModeLinkTarget : TypedLinkTarget { public BlendModeLinkTarget(string stringId) : base(stringId) { } }
        public class VisibilityLinkTarget : TypedLinkTarget { public VisibilityLinkTarget(string stringId) : base(stringId) { } }
        public class FilterEffectsLinkTarget : TypedLinkTarget { public FilterEffectsLinkTarget(string stringId) : base(stringId) { } }
        public class ShapeLinkTarget : TypedLinkTarget { public ShapeLinkTarget(string stringId) : base(stringId) { } }
        public class MutableCurvesLinkTarget : TypedLinkTarget { public MutableCurvesLinkTarget(string stringId) : base(stringId) { } }
        public class AdjustmentParamsLinkTarget : TypedLinkTarget { public AdjustmentParamsLinkTarget(string stringId) : base(stringId) { } }
        public class BrushFillLinkTarget : TypedLinkTarget { public BrushFillLinkTarget(string stringId) : base(stringId) { } }
        public class LineStyleLinkTarget : TypedLinkTarget { public LineStyleLinkTarget(string stringId) : base(stringId) { } }
        public class FilterParamsLinkTarget : TypedLinkTarget { public FilterParamsLinkTarget(string stringId) : base(stringId) { } }
        public class StoryLinkTarget : TypedLinkTarget { public StoryLinkTarget(string stringId) : base(stringId) { } }

        /// <summary>
        /// Derives from LinkTarget directly, not from TypedLinkTarget, and uses fixed string ids
        /// instead of a constructor argument.
        /// </summary>
        public class TypedLinkTarget_All : LinkTarget
        {
            public TypedLinkTarget_All()
                : base(Application.Current.GetString("LinkTarget_All"), Application.Current.GetString("LinkTarget_All_ToolTip"))
            {
            }

            /// <summary>
            /// The typed targets keep the base class value of IsFixed, so this is the one entry in
            /// the list that overrides it.
            /// </summary>
            public override bool IsFixed => true;
        }

        #endregion

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the finally disposes the base class even if
            // DetachNotifications throws, for instance because the interop service cannot be
            // obtained. When disposing is false, detaching is skipped and the base class is
            // disposed with false.
            if (disposing)
            {
                // free managed resources
                try
                {
                    DetachNotifications();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // free native resources if there are any.
                base.Dispose(false);
            }
        }
    }
}
