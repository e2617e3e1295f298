using System;
using ObreVio.Objects.Domain.B2E.Notification;

namespace Dorlevel.HR.Business.B2E
{
    public class B2ENotificationBusiness : IDisposable
    {
        public int GetIkwebActorId() { throw new NotImplementedException(); }
        public void Save(B2ENotificationDTO notification) { throw new NotImplementedException(); }
        public void Dispose() { }
    }
}
