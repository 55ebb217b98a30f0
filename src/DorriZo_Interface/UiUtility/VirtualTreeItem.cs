/*
 * Adapts a DTO to DevExpress's virtual tree-list data interface: each explicit interface method
 * forwards to a protected virtual hook. The base hooks and the Name property all throw
 * NotImplementedException, so a subclass must override whichever of them the tree calls.
 */
namespace DorriZo_Interface.UiUtility
{
    using System;
    using DevExpress.XtraTreeList;

    public class VirtualTreeItem : TreeList.IVirtualTreeListData
    {
        /// <summary>
        /// Set by the constructor and the DTO setter, both of which pass the value to
        /// Diagnostics.Check.NotNull first.
        /// </summary>
        private Melvemex.Shared.General.TransferLayer.DTO dto;
        public virtual string Name
        {
            get
            {
                throw new NotImplementedException(EncryptedStrings.Table.Get(179722));
            }
            set
            {
                throw new NotImplementedException(EncryptedStrings.Table.Get(179722));
            }
        }
        public VirtualTreeItem(Melvemex.Shared.General.TransferLayer.DTO dto)
        {
            RuntimeGuard.Instance.Verify();
            Diagnostics.Check.NotNull(dto);
            this.dto = dto;
        }

        public Melvemex.Shared.General.TransferLayer.DTO DTO {
            get
            {
                return dto;
            }
            set
            {
                Diagnostics.Check.NotNull(value);
                dto = value;
            }
        }
        /// <summary>
        /// The explicit implementation keeps the grid callbacks off the public surface while
        /// letting subclasses override the protected hooks.
        /// </summary>
        void TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            VirtualTreeGetChildNodes(info);
        }

        protected virtual void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            throw new NotImplementedException(EncryptedStrings.Table.Get(179722));
        }
        void TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            VirtualTreeGetCellValue(info);
        }

        protected virtual void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            throw new NotImplementedException(EncryptedStrings.Table.Get(179722));
        }
        void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {
            VirtualTreeSetCellValue(info);
        }

        protected virtual void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {
            throw new NotImplementedException(EncryptedStrings.Table.Get(179722));
        }
    }
}
