-- Tables of the launcher (PostgreSQL)

create table app (
    id serial primary key,
    active boolean not null default true,
    delete_app boolean not null default false,
    panel varchar(100) not null unique,
    name varchar(100) not null,
    local varchar(255) not null default '',
    process varchar(100),
    executable varchar(255) not null
);

-- FrmModules adds the AutoUpdater (id 20) to every user's list
insert into app (id, active, delete_app, panel, name, local, process, executable)
values (20, true, false, 'pnAutoUpdater', 'AutoUpdater', '', 'AutoUpdater', 'AutoUpdater.exe');
alter sequence app_id_seq restart with 21;

create table users (
    id serial primary key,
    matricula varchar(50) not null unique,
    name varchar(200),
    password_hash char(64) not null
);

create table user_app (
    user_id int not null references users (id),
    app_id int not null references app (id),
    primary key (user_id, app_id)
);

create table version_control (
    id serial primary key,
    app_id int not null references app (id),
    version varchar(50) not null,
    date timestamp not null,
    link varchar(1000) not null,
    files text
);

create table version_launcher (
    id serial primary key,
    version varchar(50) not null,
    date timestamp not null
);

create table session_control (
    id serial primary key,
    user_id int not null references users (id),
    key varchar(50) not null,
    machine varchar(100),
    start_time timestamp not null,
    end_time timestamp,
    close_reason int
);

create table session_app (
    id serial primary key,
    session_control_id int not null references session_control (id),
    app_id int not null references app (id),
    version_control_id int references version_control (id),
    start_time timestamp not null,
    end_time timestamp,
    exit_code int
);

create table user_gip_externo (
    matricula varchar(50) primary key,
    uf varchar(2), name varchar(200), cargo varchar(200), cargo_resumido varchar(100),
    dpto_cod varchar(50), dpto varchar(200), data_admissao timestamp,
    supervisor varchar(200), coordenador varchar(200), gerente_n2 varchar(200),
    gerente_n1 varchar(200), gerente_exec varchar(200), local varchar(200), status_gip varchar(50)
);

create table user_gip_local (
    id serial primary key,
    user_id int not null unique references users (id),
    matricula varchar(50) not null,
    uf varchar(2), name varchar(200), cargo varchar(200), cargo_resumido varchar(100),
    dpto_cod varchar(50), dpto varchar(200), data_admissao timestamp,
    supervisor varchar(200), coordenador varchar(200), gerente_n2 varchar(200),
    gerente_n1 varchar(200), gerente_exec varchar(200), local varchar(200), status_gip varchar(50)
);
