-- Schema of the learning tools' database (db/LearningDB.db3): character strokes and the thesaurus.
-- Run once by the data access layer when the database file is missing.
CREATE TABLE IF NOT EXISTS [strock] (
  [char_acter] TEXT PRIMARY KEY,
  [phrase] TEXT,
  [strokeordertext] TEXT,
  [strokecount] TEXT,
  [radicals] TEXT,
  [structure] TEXT,
  [phoneticnotation] TEXT,
  [pronunciation] TEXT
);
CREATE TABLE IF NOT EXISTS [thesaurus] (
  [InputString] TEXT PRIMARY KEY,
  [OutputString] TEXT
);
