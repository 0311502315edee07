/*
 * Wraps one NHibernate transaction on the session passed in. BeginTransaction must run before
 * CommitTransaction, because _transaction is set only there. RollbackTransaction can be called at
 * any time.
 */
using NHibernate;

namespace Persistence.NHibernate.Session.Impl
{
    /// <summary>
    /// A transaction on the scoped session
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private readonly ISession _session;
        private ITransaction _transaction;

        public UnitOfWork(ISession session)
        {
            _session = session;
        }

        public void BeginTransaction()
        {
            _transaction = _session.BeginTransaction();
        }

        public void CommitTransaction()
        {
            _transaction.Commit();
        }

        public void RollbackTransaction()
        {
            // Does nothing when no transaction was begun or the transaction is no longer active.
            if (_transaction != null && _transaction.IsActive)
                _transaction.Rollback();
        }
    }
}
