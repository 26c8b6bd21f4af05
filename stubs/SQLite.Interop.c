/* Stand-in for System.Data.SQLite's native SQLite.Interop library: the provider's own entry points,
   written on Debian's libsqlite3, which serves the standard sqlite3_* ones. */
#include <sqlite3.h>
#include <string.h>

#define TEXT(name, text, bytes, ...) const char *name(__VA_ARGS__, int *len) \
  { const char *s = (const char *)text; *len = s ? bytes : 0; return s; }

static void last_rows_affected(sqlite3_context *c, int n, sqlite3_value **v)
{
  sqlite3_result_int(c, sqlite3_changes(sqlite3_context_db_handle(c)));
}

static void charindex(sqlite3_context *c, int n, sqlite3_value **v)
{
  const char *needle = (const char *)sqlite3_value_text(v[0]), *hay = (const char *)sqlite3_value_text(v[1]), *p;
  int at = 1;
  if (!needle || !hay) return;
  if (!(p = strstr(hay, needle))) at = 0;
  else for (; hay < p; hay++) at += (*hay & 0xC0) != 0x80;
  sqlite3_result_int(c, at);
}

int sqlite3_open_interop(const char *file, const char *vfs, int flags, int ext, sqlite3 **db)
{
  int rc = sqlite3_open_v2(file, db, flags, vfs);
  if (rc == SQLITE_OK) {
    sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
    sqlite3_create_function(*db, "CHARINDEX", 2, SQLITE_UTF8, 0, charindex, 0, 0);
  }
  return rc;
}

int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int n, sqlite3_stmt **stmt, const char **rest, int *nrest)
{
  int rc = sqlite3_prepare_v2(db, sql, n, stmt, rest);
  *nrest = *rest ? n - (int)(*rest - sql) : 0;
  return rc;
}

int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }
int sqlite3_finalize_interop(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }
int sqlite3_reset_interop(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }
int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }
int sqlite3_bind_uint(sqlite3_stmt *stmt, int i, unsigned v) { return sqlite3_bind_int64(stmt, i, v); }
int sqlite3_bind_uint64(sqlite3_stmt *stmt, int i, sqlite3_uint64 v) { return sqlite3_bind_int64(stmt, i, v); }
int sqlite3_config_none(int op) { return sqlite3_config(op); }

TEXT(sqlite3_errmsg_interop, sqlite3_errmsg(db), strlen(s), sqlite3 *db)
TEXT(sqlite3_column_name_interop, sqlite3_column_name(stmt, i), strlen(s), sqlite3_stmt *stmt, int i)
TEXT(sqlite3_column_decltype_interop, sqlite3_column_decltype(stmt, i), strlen(s), sqlite3_stmt *stmt, int i)
TEXT(sqlite3_bind_parameter_name_interop, sqlite3_bind_parameter_name(stmt, i), strlen(s), sqlite3_stmt *stmt, int i)
TEXT(sqlite3_column_text_interop, sqlite3_column_text(stmt, i), sqlite3_column_bytes(stmt, i), sqlite3_stmt *stmt, int i)
