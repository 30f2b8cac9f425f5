/*
 * Helpers that let an ObservableCollection of models be reused as an item source across refreshes.
 * GetOrGrowAt returns the model already at a position or appends a new one. ShrinkTo trims surplus
 * models, hands each removed model to an optional retire callback, and then disposes it if it is
 * IDisposable.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

/// <summary>
/// An extension class containing useful methods when using a list of models as an item source.
/// </summary>
internal static class ObservableCollectionExtensions
{
    public static TModel GetOrGrowAt<TModel>(this ObservableCollection<TModel> collection, int index, Action<TModel> modelCreated) where TModel : new()
    {
        // Each call appends at most one model, at the end, so the returned model sits at index
        // only when index equals Count; with Count 2, index 2 appends at position 2, and a
        // negative index throws.
        if (index < collection.Count)
            return collection[index];

        // The creation callback runs before Add, so the model is configured before the collection
        // raises its change notification.
        var result = new TModel();
        if (null != modelCreated)
            modelCreated(result);

        collection.Add(result);
        return result;
    }

    public static TModel GetOrGrowAt<TModel>(this ObservableCollection<TModel> collection, int index) where TModel : new()
    {
        return collection.GetOrGrowAt(index, null);
    }

    public static void Clear<TModel>(this ObservableCollection<TModel> collection)
    {
        collection.ShrinkTo(0, null);
    }

    public static void ShrinkTo<TModel>(this ObservableCollection<TModel> collection, int dataItemsCount, Action<TModel> modelRetired)
    {
        var disposableType = typeof(IDisposable);
        var modelType = typeof(TModel);

        // This check uses the static type, so the nonzero branch disposes nothing unless TModel
        // itself implements IDisposable.
        bool isModelDisposable = disposableType.IsAssignableFrom(modelType);
        bool hasRetireAction = (null != modelRetired);

        if (dataItemsCount == 0)
        {
            if (!isModelDisposable && !hasRetireAction)
            {
                collection.Clear();
            }
            else
            {
                // Items are copied out first so the collection is already empty, after a single
                // reset, before any callback or Dispose runs.
                var items = collection.ToArray();
                collection.Clear();
                for (int i = 0; i < items.Length; i++)
                {
                    var viewModel = items[i];

                    if (hasRetireAction)
                        modelRetired(viewModel);

                    var disposable = viewModel as IDisposable;
                    if (null != disposable)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }
        else
        {
            // Items are removed from the end, one notification each; shrinking five items to 3
            // removes index 4 then index 3, and a target at or above Count changes nothing.
            while (collection.Count > dataItemsCount)
            {
                var viewModel = collection[collection.Count - 1];

                collection.RemoveAt(collection.Count - 1);
                if (hasRetireAction)
                    modelRetired(viewModel);

                if (isModelDisposable)
                {
                    var disposable = viewModel as IDisposable;
                    if (null != disposable)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }
    }

    public static void ShrinkTo<TModel>(this ObservableCollection<TModel> collection, int dataItemsCount)
    {
        collection.ShrinkTo(dataItemsCount, null);
    }
}
