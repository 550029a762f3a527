-- Exchange bulletin messages. MsgTime is UTC text 'YYYY-MM-DD HH:MM:SS', as datetime('now') gives.
CREATE TABLE ExchangeMessages (
    MsgId INTEGER PRIMARY KEY,
    SegmentId INTEGER NOT NULL,
    MsgTime TEXT NOT NULL DEFAULT CURRENT_TIMESTAMP,
    MsgText TEXT NOT NULL
);
