-- The tenders in the order the terminals show them.
SELECT TenderId, Description, SortOrder, OpenDrawer FROM Tender ORDER BY SortOrder
