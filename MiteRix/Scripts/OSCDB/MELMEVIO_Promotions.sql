-- The promotions with their period; the running ones marked.
SELECT PromotionId, Description, StartDate, EndDate, DiscountPct,
    CASE WHEN GETDATE() BETWEEN StartDate AND EndDate THEN 'Running' ELSE '' END AS State
FROM Promotion
ORDER BY StartDate
