/*
 * Saves, loads and deletes the flow nodes, or chapters, of a teaching project. Save stamps each
 * node's row with its project id and position, makes sure it has a PID, and queues it on the
 * shared DbData serializer. Load rebuilds NodeModel objects from that serializer and restores
 * their extra properties from each row's table_extension entry. DeleByProject works on the
 * database layer directly.
 */
using System;
using System.Linq;
using DorlaTo.Model.Database;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using WeifenLuo.WinFormsUI.Controls.ProgressBar;

namespace DorlaTo.ModelService.TeachAction.DaoAction
{
    public class FlowNodeDao
    {
        public void Save(NodeModel node,IProgress progress)
        {
            // The row takes the in-memory Index so the node's position survives a reload.
            // GeneratePID keeps any PID the node already has.
            node.Teach_flow_node.project_id=node.ProjectModelValue.Teach_project.id;
            node.Teach_flow_node.node_index = node.Index;

            Factory.DbData.Addteach_flow_node(Factory.GeneratePID(node));

        }

        public NodeModel[] Load(ProjectModel projectModel)
        {
            var flowNodes = Factory.DbData.GetFlowNodeCallback(projectModel);

            NodeModel[] Nodes = new NodeModel[flowNodes.Count()];
            int i = 0;
            foreach (var item in flowNodes)
            {
                var node = new NodeModel();
                node.Teach_flow_node = item;
                node.ProjectModelValue=projectModel;

                 // Each row is matched to its table_extension entry by the row type's name and id.
                 // That entry's id becomes the node's PID, and ObjectPropertyFromString applies
                 // its ext0 string to the node.
                 var tableText = Factory.DbData.FindTableExtension(t => t.tableName == item.GetType().Name && t.tableValue == item.id);
                 node.PID = tableText.id;

                Nodes[i++] = node;

                this.Factory.DbData.ObjectPropertyFromString(node, tableText.ext0);
            }
            return Nodes;
        }

        public void DeleByProject(string projectId)
        {
            var f = MyApp.Facade.DaoLayer().CreateTeachFlownodeDao();
            // Every flow node row with a matching project_id is deleted one by one. Pages and
            // objects under those nodes are not deleted here.
            var nodes = f.GetFlownodesByCriteria(n => n.project_id == projectId);
          
            foreach (var item in nodes)
            {
                f.DeleteFlownode(item);               

            }
        }
        public TeachActionFactory Factory { get; set; }
    }
}
