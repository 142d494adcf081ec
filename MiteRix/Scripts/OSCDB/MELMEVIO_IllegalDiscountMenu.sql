-- The discount menu entries whose discount is not between 0 and 100 %.
SELECT MenuId, Description, DiscountPct FROM DiscountMenu WHERE DiscountPct <= 0 OR DiscountPct > 100 ORDER BY MenuId
