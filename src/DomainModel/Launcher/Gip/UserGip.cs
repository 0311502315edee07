/*
 * Holds the staff fields shared by the external read-only record and its local copy. Both
 * NHibernate maps add these fields through UserGipLocalMap.MapFields, so a field added here must
 * be mapped there and exist in both tables. Only Matricula is mapped apart in each map.
 */
using System;

namespace DomainModel.Launcher.Gip
{
    /// <summary>
    /// The staff (GIP) fields shared by the external record and its local copy
    /// </summary>
    public abstract class UserGip
    {
        public virtual string Matricula { get; set; }
        public virtual string Uf { get; set; }
        public virtual string Name { get; set; }
        public virtual string Cargo { get; set; }
        public virtual string CargoResumido { get; set; }
        public virtual string DptoCod { get; set; }
        public virtual string Dpto { get; set; }
        /// <summary>
        /// Nullable, so a record with no admission date loads as null.
        /// </summary>
        public virtual DateTime? DataAdmissao { get; set; }
        public virtual string Supervisor { get; set; }
        public virtual string Coordenador { get; set; }
        public virtual string GerenteN2 { get; set; }
        public virtual string GerenteN1 { get; set; }
        public virtual string GerenteExec { get; set; }
        public virtual string Local { get; set; }
        public virtual string StatusGip { get; set; }
    }
}
