-- The receipt header and footer texts.
SELECT Kind, LineNumber, Text FROM ReceiptText ORDER BY Kind DESC, LineNumber
