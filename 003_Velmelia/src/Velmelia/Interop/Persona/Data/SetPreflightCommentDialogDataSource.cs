/*
 * Holds one comment string for binding and raises a "CommentText" change notification only when
 * the value actually changes. Disposal follows the usual pattern: managed release runs only when
 * disposing is true, and the base Dispose always runs afterwards.
 */
using System;
using System.Runtime;

using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Data
{
   public partial class SetPreflightCommentDialogDataSource : DataSource
   {
      private String m_commentText; 

      public SetPreflightCommentDialogDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
         : base(serviceProvider)
      {
      }

      public virtual String CommentText
      {
         get
         {
            return m_commentText;
         }
         set
         {
            // String inequality compares contents, so assigning an equal string, or null while the
            // field is already null, raises no notification.
            if (m_commentText != value)
            {
               m_commentText = value; 
               OnPropertyChanged("CommentText"); 
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         try
         {
               if (disposing)
               {
                  this.ReleaseManagedResources(); 
               }
         }
         finally
         {
               // This sits in finally so the base disposal still happens even if
               // ReleaseManagedResources throws.
               base.Dispose(disposing); 
         }
      }

      void ReleaseManagedResources()
      {
      }
   }
}
