/*
 * Stores the anonymous definition settings as one record through BaseDAO: GetFirst reads the first
 * row, and SaveOrUpdate overwrites that row when present or inserts one otherwise.
 */
using KVKK.Entity.Settings;
using System.Linq;

namespace KVKK.DataAccess.Settings
{
    public class AnonymousDefinitionRepository : IAnonymousDefinitionRepository, IRepository
    {
        #region Public Methods

        /// <summary>
        /// İlk kaydı getirir
        /// </summary>
        /// <returns></returns>
        public AnonymousDefinitionEntity GetFirst()
        {
            var data = BaseDAO.GetAll<AnonymousDefinitionEntity>().FirstOrDefault();
            return data;
        }

        /// <summary>
        /// Veritabanında varsa günceller yoksa kaydeder
        /// </summary>
        /// <param name="entity"></param>
        public void SaveOrUpdate(AnonymousDefinitionEntity entity)
        {
            var data = BaseDAO.GetAll<AnonymousDefinitionEntity>().FirstOrDefault();
            // The existing row's Id is copied onto the incoming entity so the update hits that row
            // instead of adding a second one; an Id of 0 or less counts as no row.
            if (data != null && data.Id > 0)
            {
                entity.Id = data.Id;
                BaseDAO.Update(entity);
            }
            else
            {
                BaseDAO.Save(entity);
            }
        }

        #endregion
    }
}
