/*
 * Marked obsolete, it adds nothing to VirtualTreeItem, and its only constructor is private, so
 * outside code cannot construct it.
 */
namespace DorriZo_Interface.UiUtility
{
    using System;
    using Melvemex.Shared.General.TransferLayer;

    [Obsolete("Use VTItemDTO instead")]
    public class VirtualTreeDtoItem : VirtualTreeItem
    {
        private VirtualTreeDtoItem(DTO dto) : base(dto)
        {
            RuntimeGuard.Instance.Verify();
        }
    }
}
