create table count (name text primary key, value integer);
create table record (content text, time text default current_timestamp);
