/*
 * Stand-in for the "Adaptive Server Anywhere 9.0" ODBC driver and its database engine, which belong
 * to the scoring program and cannot be had here. A match database is a SQLite file: every call goes
 * to Debian's SQLite ODBC driver, which this library links as a needed library. Only the connection
 * string is translated before it reaches it: its DBF= key becomes Database=. UID, PWD and START are
 * passed on and not used; no engine process is started.
 */
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sql.h>
#include <sqlext.h>

typedef SQLRETURN (*DriverConnectFunction)(SQLHDBC, SQLHWND, SQLCHAR *, SQLSMALLINT, SQLCHAR *,
                                           SQLSMALLINT, SQLSMALLINT *, SQLUSMALLINT);

/* The SQLite driver's own entry point of that name, not this library's. */
static void *sqliteFunction(const char *name)
{
    return dlsym(dlopen(SQLITE_ODBC, RTLD_LAZY), name);
}

static size_t textLength(SQLCHAR *text, SQLINTEGER length)
{
    return length == SQL_NTS ? strlen((char *)text) : (size_t)length;
}

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC hdbc, SQLHWND hwnd, SQLCHAR *connIn, SQLSMALLINT connInLength,
                                   SQLCHAR *connOut, SQLSMALLINT connOutMax, SQLSMALLINT *connOutLength,
                                   SQLUSMALLINT completion)
{
    size_t length = textLength(connIn, connInLength);
    char *in = (char *)connIn;
    char *translated = malloc(2 * length + 1);
    char *out = translated;
    for (size_t i = 0; i < length; i++)
    {
        if ((i == 0 || in[i - 1] == ';') && length - i >= 4 && strncasecmp(in + i, "DBF=", 4) == 0)
        {
            out = stpcpy(out, "Database=");
            i += 3;
        }
        else
        {
            *out++ = in[i];
        }
    }
    *out = '\0';
    DriverConnectFunction connect = (DriverConnectFunction)sqliteFunction("SQLDriverConnect");
    SQLRETURN result = connect(hdbc, hwnd, (SQLCHAR *)translated, SQL_NTS, connOut, connOutMax, connOutLength, completion);
    free(translated);
    return result;
}
