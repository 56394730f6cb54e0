// The sqlite-net mapping attributes, named as the models name them (sqlite-net matches them by
// their exact type, so they cannot be subclassed under Cymetra.SQLite).
global using PrimaryKeyAttribute = SQLite.PrimaryKeyAttribute;
global using AutoIncrementAttribute = SQLite.AutoIncrementAttribute;
global using IndexedAttribute = SQLite.IndexedAttribute;
global using IgnoreAttribute = SQLite.IgnoreAttribute;
global using MaxLengthAttribute = SQLite.MaxLengthAttribute;
