/*
 * Builds the default docking layout of a workspace as a WindowProfile. GetDefaultWindowProfile
 * reads descriptor groups from the GetDefault...StudioPages methods for the left, right, top,
 * bottom and floating areas. Each page descriptor goes through m_pageFactory to become a page,
 * pages are grouped into books and books into shelves, and a null page or an empty book is
 * dropped. The private CreateWindowProfile then places the shelves around a central document
 * container and adds the floating books as floats. The protected overload does the same with books
 * the caller has already built.
 */
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Velmelia.Affinity.Workspaces
{
	public partial class Workspace : IWorkspace
	{
		/// <summary>
		/// Makes one horizontal shelf, 200 pixels high, per shelf descriptor. Unlike the left and
		/// right loops, it drops a shelf that ends up with no books, so an empty result means the
		/// layout gets no top or bottom area.
		/// </summary>
		private List<StudioShelf> CreateHorizontalStudioShelves(IEnumerable<IStudioShelf> shelfDescriptors)
		{
			var horizontalStudioShelves = new List<StudioShelf>();
			foreach (var shelfModel in shelfDescriptors)
			{
				var horizontalSeparatedShelf = new StudioShelf
				{
					Orientation = Orientation.Horizontal,
					DockedHeight = new SplitterLength(200, SplitterUnitType.Pixel)
				};

				foreach (var bookDescriptor in shelfModel)
				{
					var bookToInsert = new StudioBook();
					foreach (var pageDescriptor in bookDescriptor)
					{
						// Descriptors for which the factory returns null are skipped rather than
						// added as empty pages.
						var pageToInsert = m_pageFactory.Create(pageDescriptor);
						if (pageToInsert != null)
						{
							bookToInsert.Add(pageToInsert);
						}
					}

					// A book whose pages were all skipped is left out, so no empty tab group is
					// docked.
					if (bookToInsert.HasChildren)
					{
						horizontalSeparatedShelf.Add(bookToInsert);
					}
				}

				// Dropping empty shelves here keeps the Count check in CreateWindowProfile from
				// wrapping the documents for a top or bottom area that has nothing in it.
				if (horizontalSeparatedShelf.HasChildren)
				{
					horizontalStudioShelves.Add(horizontalSeparatedShelf);
				}
			}

			return horizontalStudioShelves;
		}

		public virtual WindowProfile GetDefaultWindowProfile()
		{
			//Create all default left shelves
			var leftStudioShelves = new List<StudioShelf>();
			foreach (var shelfModel in GetDefaultLeftStudioPages())
			{
				var leftSeparatedShelf = new StudioShelf
				{
					Orientation = Orientation.Vertical,
					DockedWidth = new SplitterLength(200, SplitterUnitType.Pixel)
				};

				foreach (var bookDescriptor in shelfModel)
				{
					var bookToInsert = new StudioBook();
					foreach (var pageDescriptor in bookDescriptor)
					{
						var pageToInsert = m_pageFactory.Create(pageDescriptor);
						if (pageToInsert != null)
						{
							bookToInsert.Add(pageToInsert);
						}
					}

					if (bookToInsert.HasChildren)
					{
						leftSeparatedShelf.Add(bookToInsert);
					}
				}

				// Left shelves are kept even when empty; CreateWindowProfile skips any shelf
				// without children.
				leftStudioShelves.Add(leftSeparatedShelf);
			}

			//Create all default right shelves
			var rightStudioShelves = new List<StudioShelf>();
			foreach (var shelfModel in GetDefaultRightStudioPages())
			{
				// Right shelves dock at PageFactory.DefaultMinWidth, while left shelves use a
				// fixed 200 pixels.
				var rightSeparatedShelf = new StudioShelf
				{
					Orientation = Orientation.Vertical,
					DockedWidth = new SplitterLength(PageFactory.DefaultMinWidth, SplitterUnitType.Pixel)
				};

				foreach (var bookDescriptor in shelfModel)
				{
					var bookToInsert = new StudioBook();
					foreach (var pageDescriptor in bookDescriptor)
					{
						var pageToInsert = m_pageFactory.Create(pageDescriptor);
						if (pageToInsert != null)
						{
							bookToInsert.Add(pageToInsert);
						}
					}

					if (bookToInsert.HasChildren)
					{
						rightSeparatedShelf.Add(bookToInsert);
					}
				}

				rightStudioShelves.Add(rightSeparatedShelf);
			}

			//Create top shelves for default workspace
			var topStudioShelves = CreateHorizontalStudioShelves(GetDefaultTopStudioPages());

			//Create bottom shelves for default workspace
			var bottomStudioShelves = CreateHorizontalStudioShelves(GetDefaultBottomStudioPages());

			//Create floats for default workspace
			var studioBooks = new List<StudioBook>();
			// Each floating model becomes one book of its created pages, and later one floating
			// window; a model whose pages all fail is dropped.
			foreach (var floatModel in GetDefaultFloatingStudioPages())
			{
				var studioBookToInsert = new StudioBook();
				foreach (var floatDescriptor in floatModel)
				{
					var floatToInsert = m_pageFactory.Create(floatDescriptor);
					if (floatToInsert != null)
					{
						studioBookToInsert.Add(floatToInsert);
					}
				}
				if (studioBookToInsert.HasChildren)
				{
					studioBooks.Add(studioBookToInsert);
				}
			}

			return CreateWindowProfile(leftStudioShelves, rightStudioShelves, topStudioShelves, bottomStudioShelves, studioBooks);
		}

		/// <summary>
		/// The default layout of the pages that the page factory made, book by book: the left
		/// books stacked at the left of the documents, the right books at their right, and each
		/// floating book in a window of its own.
		/// </summary>
		protected WindowProfile CreateWindowProfile(StudioBook[] leftBooks, StudioBook[] rightBooks, params StudioBook[] floatingBooks)
		{
			// Produces one left shelf and one right shelf with no top or bottom shelves, so the
			// documents sit directly in the main shelf. Passing an empty array gives an empty
			// shelf, which is then left out.
			return CreateWindowProfile(new List<StudioShelf> { CreateVerticalShelf(200, leftBooks) }, new List<StudioShelf> { CreateVerticalShelf(PageFactory.DefaultMinWidth, rightBooks) },
				new List<StudioShelf>(), new List<StudioShelf>(), new List<StudioBook>(floatingBooks));
		}

		/// <summary>
		/// Adds every given book as it is, including empty ones, because this path does no
		/// HasChildren filtering.
		/// </summary>
		private static StudioShelf CreateVerticalShelf(double width, StudioBook[] books)
		{
			var shelf = new StudioShelf { Orientation = Orientation.Vertical, DockedWidth = new SplitterLength(width, SplitterUnitType.Pixel) };
			foreach (var book in books)
			{
				shelf.Add(book);
			}
			return shelf;
		}

		/// <summary>
		/// Lays the shelves out left to right: left shelves, then the document area, then right
		/// shelves, all inside one horizontal shelf.
		/// </summary>
		private WindowProfile CreateWindowProfile(List<StudioShelf> leftStudioShelves, List<StudioShelf> rightStudioShelves, List<StudioShelf> topStudioShelves, List<StudioShelf> bottomStudioShelves, List<StudioBook> studioBooks)
		{
			//Assign to Windows Root with mainsite
			var dock = StudioDockRoot.Create();
			dock.DockedWidth = new SplitterLength(0, SplitterUnitType.Auto);
			dock.DockedHeight = new SplitterLength(0, SplitterUnitType.Auto);
			var mainShelf = new StudioShelf() { Orientation = Orientation.Horizontal, DockedWidth = new SplitterLength(0, SplitterUnitType.Auto), DockedHeight = new SplitterLength(0, SplitterUnitType.Auto) };

			// The center always starts with one empty document group, even when no other area has
			// pages.
			var centerDocContainer = new StudioDocumentGroupContainer { DockedWidth = new SplitterLength(200, SplitterUnitType.Auto) };
			centerDocContainer.Add(new StudioDocumentGroup());

			foreach (var shelf in leftStudioShelves)
			{
				if (shelf.HasChildren)
				{
					mainShelf.Add(shelf);
				}
			}

			// With any top or bottom shelf, the documents are wrapped in a vertical shelf. For
			// example, one top shelf and no bottom ones gives the stack [top shelf, documents];
			// with neither, the container is added on its own.
			if (topStudioShelves.Count > 0 || bottomStudioShelves.Count > 0)
			{
				var centerOrientationShelf = new StudioShelf
				{
					Orientation = Orientation.Vertical,
					DockedWidth = new SplitterLength(0, SplitterUnitType.Auto),
					DockedHeight = new SplitterLength(0, SplitterUnitType.Auto)
				};
				foreach (var topStudioShelf in topStudioShelves)
				{
					centerOrientationShelf.Add(topStudioShelf);
				}
				centerOrientationShelf.Add(centerDocContainer);
				foreach (var bottomStudioShelf in bottomStudioShelves)
				{
					centerOrientationShelf.Add(bottomStudioShelf);
				}
				mainShelf.Add(centerOrientationShelf);
			}
			else
			{
				mainShelf.Add(centerDocContainer);
			}

			foreach (var shelf in rightStudioShelves)
			{
				if (shelf.HasChildren)
				{
					mainShelf.Add(shelf);
				}
			}

			// Nesting runs main site, then dock root, then main shelf, and the main site becomes
			// the profile's first child.
			var mainSite = new StudioMainSite();
			dock.Add(mainShelf);
			mainSite.Add(dock);

			var winSet = new WindowProfile();
			winSet.Children.Add(mainSite);

			// Floating books are added after the main site, each through AddAsFloat.
			foreach (var book in studioBooks)
			{
				winSet.AddAsFloat(book);
			}

			return winSet;
		}
	}
}
