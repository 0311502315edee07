/*
 * Declares the contract for beginning, committing and rolling back one transaction.
 */
namespace Persistence.NHibernate.Session
{
    public interface IUnitOfWork
    {
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
    }
}
