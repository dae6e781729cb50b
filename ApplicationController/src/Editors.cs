/*
 * Keeps parameter editors registered per element template ID and hands out those for one template
 * as a read-only collection. Entries live on a stack, so GetFor lists the most recently added
 * editor first, and the same editor may be added more than once. Dispose disposes each stored
 * editor but leaves the entries in place.
 */
namespace ApplicationController
{
  using System;
  using System.Collections;

  internal class Editors
  {
    private Stack _editors = new Stack();

    internal Editors()
    {
    }

    public void Add(IParameterEditor editor, Guid idOfElementTemplate) 
    {
      _editors.Push(new Entry(editor, idOfElementTemplate));
    }

    /// <summary>
    /// Returns an empty collection, not null, when nothing was registered for the template.
    /// </summary>
    public ICollection GetFor(Guid idOfElementTemplate) 
    {
      EditorCollection returnCollection = new EditorCollection();
      foreach (Entry entry in this._editors) {
        if (entry._idOfElementTemplate == idOfElementTemplate) {
          returnCollection.Add(entry._editor);
        }
      }
      return returnCollection;
    }

    public void Dispose() 
    {
      Dispose(true);
    }

    protected virtual void Dispose(bool isDisposing) 
    {
      if (isDisposing) {
        foreach (Entry elem in this._editors) {
          elem.Dispose();
        }
      }
    }

    private class Entry
    {
      public IParameterEditor _editor;
      public Guid _idOfElementTemplate;

      public Entry(IParameterEditor editor, Guid idOfElementTemplate) 
      {
        _editor = editor;
        _idOfElementTemplate = idOfElementTemplate;
      }

      protected virtual void Dispose(bool isDisposing) {
        if (isDisposing) {
          this._editor.Dispose();
          System.GC.SuppressFinalize(this);
        }
      }

      public void Dispose() {
        Dispose(true);
      }

    }

    /// <summary>
    /// Read-only to callers; only Editors can fill it, since the class is private.
    /// </summary>
    private class EditorCollection : ReadOnlyCollectionBase
    {
      public EditorCollection() : base() {}

      public void Add(IParameterEditor editor) 
      {
        base.InnerList.Add(editor);    	
      }
    }
  }
}
