-- The IP number of the Store Center this Open Store sends to.
SELECT SystemId, StoreCenterIP FROM OSSystem
