/*
 * Collects homework, homework answer and homework topic entities into separate pending-add and
 * pending-delete lists. Each Add_ method hands its entity to one shared helper with a predicate
 * that matches on id. The helper appends the entity when no queued entity has that id. When one
 * does, it copies the incoming values onto the queued object instead. These six public lists are
 * the class's only state, and they hold the accumulated batch.
 */
using EmitMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// 作业批处理
    /// </summary>
    public class HomeworkBatch
    {

        /// <summary>
        /// Entities queued for deletion, one list per entity type; an id appears at most once per
        /// list as long as entries arrive through the Add_ methods.
        /// </summary>
        public List<homework> _homeworkDelete = new List<homework>();
        public List<homework_answer> _homeworkAnswerDelete = new List<homework_answer>();
        public List<homework_topic> _homeworkTopicDelete = new List<homework_topic>();

        /// <summary>
        /// Entities queued for insertion, kept in the same one-per-id form as the deletion lists.
        /// </summary>
        public List<homework> _homeworkAdd = new List<homework>();
        public List<homework_answer> _homeworkAnswerAdd = new List<homework_answer>();
        public List<homework_topic> _homeworkTopicAdd = new List<homework_topic>();


        public void Add_HomeworkAddedModel(homework model)
        {
            AddModel(model, _homeworkAdd, h => h.id == model.id);
        }
        public void Remove_HomeworkAddedModel(homework model)
        {

        }

        public void Add_HomeworkDeletedModel(homework model)
        {
            AddModel(model, _homeworkDelete, h => h.id == model.id);
        }
        public void Remove_HomeworkDeletedModel(homework model)
        {

        }


        public void Add_HomeworkAnswerAddedModel(homework_answer model)
        {
            AddModel(model, _homeworkAnswerAdd, h => h.id == model.id);
        }
        public void Remove_HomeworkAnswerAddedModel(homework_answer model)
        {

        }

        public void Add_HomeworkAnswerDeletedModel(homework_answer model)
        {
            AddModel(model, _homeworkAnswerDelete, h => h.id == model.id);
        }
        public void Remove_HomeworkAnswerDeletedModel(homework_answer model)
        {

        }


        public void Add_HomeworkTopicsAddedModel(homework_topic model)
        {
            AddModel(model, _homeworkTopicAdd, h => h.id == model.id);
        }
        public void Remove_HomeworkTopicsAddedModel(homework model)
        {

        }

        public void Add_HomeworkTopicsDeletedModel(homework_topic model)
        {
            AddModel(model, _homeworkTopicDelete, h => h.id == model.id);

        }
        public void Remove_HomeworkTopicsDeletedModel(homework model)
        {

        }

        /// <summary>
        /// Upserts by predicate. If no element matches, the model is appended. Otherwise EmitMapper
        /// copies the model's members onto the element already in the list, so the list keeps the
        /// original reference and its count. For example, adding homework id 5 twice leaves one
        /// entry holding the second call's values.
        /// </summary>
        private void AddModel<H>(H model, IList<H> modelList, Func<H, bool> predicate) where H : IEntity
        {
            H item = modelList.FirstOrDefault(predicate);
            if (item == null)
            {
                modelList.Add(model);
            }
            else
            {
                ObjectMapperManager objmap = new ObjectMapperManager();
                var mapper = objmap.GetMapper<H, H>();
                mapper.Map(model, item);
            }
        }




    }
}
