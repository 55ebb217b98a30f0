using System;
using DevExpress.XtraTreeList;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Melvemex.Shared.General.TransferLayer;
using Xunit;

namespace Tests.P3
{
    public class VTItemAdapterTests
    {
        public class AccountItem : VTItemAccount
        {
            private string name;

            public AccountItem(DTO dto) : base(dto)
            {
                name = "Item " + dto.Id;
            }

            public override string Name
            {
                get { return name; }
                set { name = value; }
            }

            public override string AccountName => "Account " + DTO.Version;

            protected override void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
            {
                info.Children = null;
            }
        }

        [Fact]
        public void TreeListShowsOneRowPerDtoAndEditsTheName()
        {
            var dtos = new DTOCollection();
            dtos.Add(new DTO { Id = 7, Version = 2 });
            dtos.Add(new DTO { Id = 8, Version = 5 });
            using (var treeList = new TreeList())
            {
                AddColumns(treeList);
                treeList.DataSource = new VTItemAdapter(dtos, typeof(AccountItem));

                Assert.Equal(2, treeList.Nodes.Count);
                Assert.Equal("Item 8", treeList.Nodes[1].GetValue(treeList.Columns[0]));
                Assert.Equal("Account 5", treeList.Nodes[1].GetValue(treeList.Columns[1]));

                treeList.Nodes[0].SetValue(treeList.Columns[0], "Renamed");
                Assert.Equal("Renamed", ((AccountItem)treeList.GetDataRecordByNode(treeList.Nodes[0])).Name);
            }
        }

        [Fact]
        public void ItemTypeMustDeriveFromVirtualTreeItem()
        {
            Assert.ThrowsAny<Exception>(() => new VTItemAdapter(new DTOCollection(), typeof(string)));
        }

        private static void AddColumns(TreeList treeList)
        {
            treeList.Columns.Add();
            treeList.Columns.Add();
        }
    }
}
