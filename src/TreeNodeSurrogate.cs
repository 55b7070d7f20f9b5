using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Diagramer
{
    /// <summary>
    /// Writes and reads the group tree's nodes in a .dig file: text, key (the shape UID) and
    /// children, under the names that .NET's own TreeNode serialization uses. Mono's TreeNode
    /// drops the key and the children, so the formatters of Save and Open use this instead.
    /// </summary>
    public class TreeNodeSurrogate : ISerializationSurrogate
    {
        #region Common Methods

        /// <summary>
        /// A selector that hands TreeNode to this surrogate, for a BinaryFormatter.
        /// </summary>
        public static ISurrogateSelector Selector()
        {
            SurrogateSelector lSelector = new SurrogateSelector();
            lSelector.AddSurrogate(typeof(TreeNode), new StreamingContext(StreamingContextStates.All), new TreeNodeSurrogate());
            return lSelector;
        }

        public void GetObjectData(object pObject, SerializationInfo pInfo, StreamingContext pContext)
        {
            TreeNode lNode = (TreeNode)pObject;
            pInfo.AddValue("Text", lNode.Text);
            pInfo.AddValue("Name", lNode.Name);
            pInfo.AddValue("ChildCount", lNode.Nodes.Count);
            for (int i = 0; i < lNode.Nodes.Count; i++)
                pInfo.AddValue("children" + i, lNode.Nodes[i], typeof(TreeNode));
        }

        /// <summary>
        /// Children are read before their parent, so each one is already whole when added.
        /// </summary>
        public object SetObjectData(object pObject, SerializationInfo pInfo, StreamingContext pContext, ISurrogateSelector pSelector)
        {
            TreeNode lNode = new TreeNode(pInfo.GetString("Text"));
            lNode.Name = pInfo.GetString("Name");
            int lCount = pInfo.GetInt32("ChildCount");
            for (int i = 0; i < lCount; i++)
                lNode.Nodes.Add((TreeNode)pInfo.GetValue("children" + i, typeof(TreeNode)));
            return lNode;
        }

        #endregion
    }
}
