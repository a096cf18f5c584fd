-- Schema of the SQL store (MariaDB): the tables and columns that the persistence layer's SQL
-- names, with the four categories and their fields (the same fields as data/metadata/*.xml).
-- Loading it again empties the store.
DROP TABLE IF EXISTS ItemProperty, Item, CategoryField, Category;

CREATE TABLE Category (
    CategoryId INT NOT NULL PRIMARY KEY,
    CategoryName VARCHAR(50) NOT NULL,
    SortIndex INT NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE CategoryField (
    CategoryId INT NOT NULL REFERENCES Category (CategoryId),
    FieldId INT NOT NULL,
    FieldName VARCHAR(50) NOT NULL,
    FieldType VARCHAR(20) NOT NULL,
    IsNavigable TINYINT(1) NOT NULL,
    PRIMARY KEY (CategoryId, FieldId)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE Item (
    CategoryId INT NOT NULL REFERENCES Category (CategoryId),
    ItemId INT NOT NULL,
    ItemName VARCHAR(255) NOT NULL,
    FilePath VARCHAR(1024) NULL,
    PRIMARY KEY (CategoryId, ItemId)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE ItemProperty (
    CategoryId INT NOT NULL,
    ItemId INT NOT NULL,
    FieldId INT NOT NULL,
    ItemPropertyId INT NOT NULL,
    ItemPropertyValue TEXT NOT NULL,
    PRIMARY KEY (CategoryId, ItemId, ItemPropertyId)
) DEFAULT CHARSET = utf8mb4;

INSERT INTO Category (CategoryId, CategoryName, SortIndex) VALUES
    (1, 'Books', 1),
    (2, 'Movies', 3),
    (3, 'Music', 4),
    (4, 'Games', 2);

INSERT INTO CategoryField (CategoryId, FieldId, FieldName, FieldType, IsNavigable) VALUES
    (1, 1, 'Author', 'Text', 1),
    (1, 2, 'Category', 'Text', 1),
    (1, 3, 'ISBN', 'Text', 0),
    (1, 4, 'Publisher', 'Text', 1),
    (1, 5, 'Rating', 'Text', 0),
    (1, 6, 'TotalCustomerReviews', 'Text', 0),
    (1, 7, 'SalesRank', 'Text', 0),
    (1, 8, 'DetailPageUrl', 'Url', 0),
    (1, 9, 'EditorialReviews', 'Text', 0),
    (1, 10, 'NoOfPages', 'Text', 0),
    (1, 11, 'PublicationDate', 'Text', 0),
    (1, 12, 'Edition', 'Text', 0),
    (1, 13, 'ListPrice', 'Text', 0),
    (1, 14, 'LargeImage', 'Image', 0),
    (1, 15, 'SmallImage', 'Image', 0),
    (2, 1, 'Actor', 'Text', 1),
    (2, 2, 'Genre', 'Text', 1),
    (2, 3, 'Producer', 'Text', 1),
    (2, 4, 'Writer', 'Text', 1),
    (2, 5, 'Rating', 'Text', 0),
    (2, 6, 'TotalCustomerReviews', 'Text', 0),
    (2, 7, 'SalesRank', 'Text', 0),
    (2, 8, 'DetailPageUrl', 'Url', 0),
    (2, 9, 'EditorialReviews', 'Text', 0),
    (2, 10, 'Binding', 'Text', 1),
    (2, 11, 'ReleaseDate', 'Text', 0),
    (2, 12, 'RunTime', 'Text', 0),
    (2, 13, 'ListPrice', 'Text', 0),
    (2, 14, 'LargeImage', 'Image', 0),
    (2, 15, 'SmallImage', 'Image', 0),
    (2, 16, 'Director', 'Text', 1),
    (2, 17, 'AudienceRating', 'Text', 1),
    (2, 18, 'ProductionStudio', 'Text', 1),
    (3, 1, 'Artist', 'Text', 1),
    (3, 2, 'Style', 'Text', 1),
    (3, 3, 'Binding', 'Text', 1),
    (3, 4, 'Manufacturer', 'Text', 1),
    (3, 5, 'Rating', 'Text', 0),
    (3, 6, 'TotalCustomerReviews', 'Text', 0),
    (3, 7, 'SalesRank', 'Text', 0),
    (3, 8, 'DetailPageUrl', 'Url', 0),
    (3, 9, 'EditorialReviews', 'Text', 0),
    (3, 10, 'NoOfDiscs', 'Text', 0),
    (3, 11, 'ReleaseDate', 'Text', 0),
    (3, 12, 'Edition', 'Text', 0),
    (3, 13, 'ListPrice', 'Text', 0),
    (3, 14, 'LargeImage', 'Image', 0),
    (3, 15, 'SmallImage', 'Image', 0),
    (3, 16, 'Track', 'Text', 0),
    (4, 1, 'Manufacturer', 'Text', 1),
    (4, 2, 'Platform', 'Text', 1),
    (4, 3, 'ESRB', 'Text', 1),
    (4, 4, 'ReleaseDate', 'Text', 0),
    (4, 5, 'Rating', 'Text', 0),
    (4, 6, 'TotalCustomerReviews', 'Text', 0),
    (4, 7, 'SalesRank', 'Text', 0),
    (4, 8, 'DetailPageUrl', 'Url', 0),
    (4, 9, 'EditorialReviews', 'Text', 0),
    (4, 10, 'NoOfDiscs', 'Text', 0),
    (4, 11, 'Feature', 'Text', 0),
    (4, 12, 'Edition', 'Text', 0),
    (4, 13, 'ListPrice', 'Text', 0),
    (4, 14, 'LargeImage', 'Image', 0),
    (4, 15, 'SmallImage', 'Image', 0),
    (4, 16, 'OperatingSystem', 'Text', 1),
    (4, 17, 'Category', 'Text', 1);
