-- The loyalty campaigns with their period; the running ones marked.
SELECT CampaignId, Description, StartDate, EndDate, PointsPerEuro,
    CASE WHEN GETDATE() BETWEEN StartDate AND EndDate THEN 'Running' ELSE '' END AS State
FROM LoyaltyCampaign
ORDER BY StartDate
