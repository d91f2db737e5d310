/*
 * Stand-in for the SQLite encryption codec (sqlite3_key / sqlite3_rekey).
 * System.Data.SQLite's Linux interop has no codec, so `password=` in a connection string and
 * SQLiteConnection.ChangePassword would fail. This library is built as SQLite.Interop.dll beside
 * the exe, answers the key calls with SQLITE_OK and links to the real interop
 * (libSQLiteInteropReal.so) for every other call. The database file is NOT encrypted.
 */
#define SQLITE_OK 0

int sqlite3_key(void *db, const void *key, int n) { (void)db; (void)key; (void)n; return SQLITE_OK; }
int sqlite3_key_v2(void *db, const char *name, const void *key, int n) { (void)db; (void)name; (void)key; (void)n; return SQLITE_OK; }
int sqlite3_rekey(void *db, const void *key, int n) { (void)db; (void)key; (void)n; return SQLITE_OK; }
int sqlite3_rekey_v2(void *db, const char *name, const void *key, int n) { (void)db; (void)name; (void)key; (void)n; return SQLITE_OK; }
