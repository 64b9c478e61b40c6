-- Schema of the greetings database.
CREATE TABLE [dbo].[Greetings] (
    [GreetingID] uniqueidentifier NOT NULL DEFAULT (NEWID()) PRIMARY KEY,
    [Message] text NOT NULL,
    [GraphicElements] xml NULL
);
