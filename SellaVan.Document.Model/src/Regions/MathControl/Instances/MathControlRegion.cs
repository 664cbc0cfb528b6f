/*
 * Provides the shared base for control regions: a string Value for calculation, a ValueChanged
 * event, property change notification and a subscription to the document translation's
 * TranslationChanged event. The constructor subscribes at once through Register. Register and
 * Unregister use isSubscribed so the handler is attached at most once and detached only when
 * attached. Derived classes call RaiseValueChanged when their value changes and implement
 * OnTranslationChanged to reload their text.
 */
using System;
using System.ComponentModel;
using System.Windows;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Document.Model.Regions.Base;

namespace SellaVan.Document.Model.Regions.MathControl.Instances
{
  internal abstract class MathControlRegion<T> : MathRegion<T>, IMathControlRegion, INotifyPropertyChanged
    where T : FrameworkElement, new()
  {
    private bool isSubscribed;
    
    public abstract string Value { get; }
    protected abstract void OnTranslationChanged(object sender, DocumentStandardChangedEventArgs e);

    protected IDocumentTranslation DocumentTranslation { get; private set; }

    protected MathControlRegion(IDocumentTranslation documentTranslation)
    {
      DocumentTranslation = documentTranslation;
      Register();
    }

    /// <summary>
    /// Starts with an empty handler, so RaiseValueChanged can invoke it without a null check even
    /// before anyone subscribes.
    /// </summary>
    private EventHandler valueChanged = (a, b) => { };

    public event EventHandler ValueChanged
    {
      add { InterlockedEvent(ref valueChanged, value); }
      remove { InterlockedEvent(ref valueChanged, value, false); }
    }

    protected void RaiseValueChanged()
    {
      valueChanged(this, EventArgs.Empty);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Adds or removes a handler with a compare-and-swap loop: if the field changed after it was
    /// read, the swap fails, and the loop takes the value it found and tries again.
    /// </summary>
    private void InterlockedEvent(ref EventHandler @event, EventHandler value, bool combine = true)
    {
      var raised = false;
      var handler = @event;
      while (!raised)
      {
        var current = handler;
        var updated = (EventHandler)(combine ? Delegate.Combine(handler, value) : Delegate.Remove(handler, value));
        var result = System.Threading.Interlocked.CompareExchange(ref @event, updated, current);
        raised = (result == current);
        handler = result;
      }
    }

    public void Register()
    {
      if (!isSubscribed)
      {
        DocumentTranslation.TranslationChanged += OnTranslationChanged;
        isSubscribed = true;
      }
    }

    public void Unregister()
    {
      if (isSubscribed)
      {
        DocumentTranslation.TranslationChanged -= OnTranslationChanged;
        isSubscribed = false;
      }
    }
  }
}
