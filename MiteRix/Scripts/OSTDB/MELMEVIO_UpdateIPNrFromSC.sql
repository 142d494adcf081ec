-- Sets the Store Center's IP number to @IPNR and reports it.
UPDATE OSSystem SET StoreCenterIP = @IPNR
SELECT SystemId, StoreCenterIP FROM OSSystem
