/*
 * Drives one consent record through the generic data-access calls on a freshly reset database. It
 * saves, reads back by id, updates and re-reads through an expression query, saves a second
 * record, then deletes the first, so each step checks what the step before it did.
 */
using System;
using System.Linq;
using KVKK.DataAccess;
using KVKK.Entity.Permission;
using Xunit;

namespace KVKK.Tests
{
    public class DataAccessTests
    {
        [Fact]
        public void BaseDao_InsertSelectUpdateDelete_ThroughTheConsentView()
        {
            // Resetting first matters because the test expects the second save to take exactly id
            // + 1, and exactly one row to remain at the end.
            KvkkDatabase.Fresh();
            var entity = new PermissionEntity { EmployeeId = "1", ModelId = 2, PersonalDataPermission = true, PermissionStartDate = new DateTime(2024, 1, 1), PermissionEndDate = new DateTime(2030, 1, 1), Description = "O'Neil" };

            int id = BaseDAO.Save(entity);
            var read = BaseDAO.Get<PermissionEntity>(id);
            Assert.Equal("1", read.EmployeeId);
            Assert.Equal("O'Neil", read.Description);
            // WorkArea and InsertUser are never set on the entity, so the test expects the save
            // path to fill them in from the current work area and user.
            Assert.Equal("001", read.WorkArea);
            Assert.Equal("admin", read.InsertUser);

            read.Description = "changed";
            BaseDAO.Update(read);
            Assert.Equal("changed", BaseDAO.GetByExpression<PermissionEntity>(x => x.Id == id).Single().Description);
            Assert.Equal(id + 1, BaseDAO.Save(new PermissionEntity { EmployeeId = "2", ModelId = 2, PermissionStartDate = DateTime.Today, PermissionEndDate = DateTime.Today }));

            BaseDAO.Delete(read);
            Assert.Null(BaseDAO.Get<PermissionEntity>(id));
            Assert.Single(BaseDAO.GetAll<PermissionEntity>());
        }
    }
}
