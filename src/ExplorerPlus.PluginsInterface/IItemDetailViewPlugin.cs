/*
 * Contract for a disposable WinForms item editor: Initialize loads an Item, Validate checks input,
 * Store returns the edited Item, and HasChanges tracks edits.
 */
using System;
using System.Windows.Forms;
using ExplorerPlus.DomainObjects;

namespace ExplorerPlus.PluginsInterface
{
    public interface IItemDetailViewPlugin : IDisposable
    {
        UserControl ItemDetailView { get; }

        bool HasChanges { get; set; }

        void Initialize(Item item);
        Item GetItem();
        bool Validate();
        Item Store();
        void DragDropFile(String[] filePath);
    }
}
