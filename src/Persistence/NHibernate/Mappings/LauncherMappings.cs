/*
 * Maps the launcher's entities to tables with NHibernate mapping by code. NHibernateConfig loads
 * every exported class of this namespace. Most keys are identity columns filled by the database.
 * The exception is the external staff record, which is keyed by its assigned Matricula and mapped
 * read-only. The staff fields shared by the external and local records are mapped once, in
 * UserGipLocalMap.MapFields, and both maps reuse them.
 */
using DomainModel.Launcher.Acesso;
using DomainModel.Launcher.Gip;
using DomainModel.Launcher.Session;
using DomainModel.Launcher.VersionModel;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;

namespace Persistence.NHibernate.Mappings
{
    public class AppMap : ClassMapping<App>
    {
        public AppMap()
        {
            Table("app");
            // Identity: the database assigns the id when the row is inserted.
            Id(x => x.Id, m => m.Generator(Generators.Identity));
            Property(x => x.Active);
            // Properties without a Column option use a column named after the property; Delete is
            // stored in delete_app instead.
            Property(x => x.Delete, m => m.Column("delete_app"));
            Property(x => x.Panel);
            Property(x => x.Name);
            Property(x => x.Local);
            Property(x => x.Process);
            Property(x => x.Executable);
        }
    }

    public class UserMap : ClassMapping<User>
    {
        public UserMap()
        {
            Table("users");
            Id(x => x.Id, m => m.Generator(Generators.Identity));
            Property(x => x.Matricula);
            Property(x => x.Name);
            Property(x => x.PasswordHash, m => m.Column("password_hash"));
            // Inverse: FrmModules adds the AutoUpdater to Apps in memory, and that must never be written.
            Bag(x => x.Apps, c =>
            {
                // The link table user_app pairs user_id with app_id, one row for each module a
                // user may open.
                c.Table("user_app");
                c.Key(k => k.Column("user_id"));
                c.Inverse(true);
            }, r => r.ManyToMany(m => m.Column("app_id")));
        }
    }

    public class SessionControlMap : ClassMapping<SessionControl>
    {
        public SessionControlMap()
        {
            Table("session_control");
            Id(x => x.Id, m => m.Generator(Generators.Identity));
            // Each session row points to its user through the user_id foreign key.
            ManyToOne(x => x.User, m => m.Column("user_id"));
            Property(x => x.Key);
            Property(x => x.Machine);
            Property(x => x.StartTime, m => m.Column("start_time"));
            Property(x => x.EndTime, m => m.Column("end_time"));
            Property(x => x.CloseReason, m => m.Column("close_reason"));
        }
    }

    public class SessionAppMap : ClassMapping<SessionApp>
    {
        public SessionAppMap()
        {
            Table("session_app");
            Id(x => x.Id, m => m.Generator(Generators.Identity));
            // A run is stored with three foreign keys: to its session, its module and the release
            // that was started.
            ManyToOne(x => x.SessionControl, m => m.Column("session_control_id"));
            ManyToOne(x => x.App, m => m.Column("app_id"));
            ManyToOne(x => x.VersionControl, m => m.Column("version_control_id"));
            Property(x => x.StartTime, m => m.Column("start_time"));
            Property(x => x.EndTime, m => m.Column("end_time"));
            Property(x => x.ExitCode, m => m.Column("exit_code"));
        }
    }

    public class VersionControlMap : ClassMapping<VersionControl>
    {
        public VersionControlMap()
        {
            Table("version_control");
            Id(x => x.Id, m => m.Generator(Generators.Identity));
            ManyToOne(x => x.App, m => m.Column("app_id"));
            Property(x => x.Version);
            Property(x => x.Date);
            Property(x => x.Link);
            // Files is stored as one ';'-separated string; VersionControl.GetFiles splits it.
            Property(x => x.Files);
        }
    }

    public class VersionLauncherMap : ClassMapping<VersionLauncher>
    {
        public VersionLauncherMap()
        {
            Table("version_launcher");
            Id(x => x.Id, m => m.Generator(Generators.Identity));
            Property(x => x.Version);
            Property(x => x.Date);
        }
    }

    public class UserGipExternoMap : ClassMapping<UserGipExterno>
    {
        public UserGipExternoMap()
        {
            Table("user_gip_externo");
            // NHibernate never writes updates to this table, so changes to an external record in
            // memory are not saved.
            Mutable(false);
            // Assigned: the key is the Matricula column itself, with no generator, so Session.Get
            // finds a record by matricula.
            Id(x => x.Matricula, m => m.Generator(Generators.Assigned));
            UserGipLocalMap.MapFields(this);
        }
    }

    public class UserGipLocalMap : ClassMapping<UserGipLocal>
    {
        public UserGipLocalMap()
        {
            Table("user_gip_local");
            Id(x => x.Id, m => m.Generator(Generators.Identity));
            // user_id ties the local copy to a launcher user; UserGipLocalRepository.GetUserData
            // queries by that user's id.
            ManyToOne(x => x.User, m => m.Column("user_id"));
            // Here Matricula is an ordinary column, while in the external map it is the key.
            Property(x => x.Matricula);
            MapFields(this);
        }

        /// <summary>
        /// The staff fields that the external record and the local copy share
        /// </summary>
        internal static void MapFields<T>(ClassMapping<T> map) where T : UserGip
        {
            // Both constructors call this method, so each column below must exist in
            // user_gip_externo and in user_gip_local.
            map.Property(x => x.Uf);
            map.Property(x => x.Name);
            map.Property(x => x.Cargo);
            map.Property(x => x.CargoResumido, m => m.Column("cargo_resumido"));
            map.Property(x => x.DptoCod, m => m.Column("dpto_cod"));
            map.Property(x => x.Dpto);
            map.Property(x => x.DataAdmissao, m => m.Column("data_admissao"));
            map.Property(x => x.Supervisor);
            map.Property(x => x.Coordenador);
            map.Property(x => x.GerenteN2, m => m.Column("gerente_n2"));
            map.Property(x => x.GerenteN1, m => m.Column("gerente_n1"));
            map.Property(x => x.GerenteExec, m => m.Column("gerente_exec"));
            map.Property(x => x.Local);
            map.Property(x => x.StatusGip, m => m.Column("status_gip"));
        }
    }
}
