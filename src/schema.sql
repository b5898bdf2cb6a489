CREATE DATABASE IF NOT EXISTS PaymentGateway;
USE PaymentGateway;
CREATE TABLE IF NOT EXISTS RazorpayRequest (
  OrderId VARCHAR(100) NOT NULL,
  RequestString TEXT NOT NULL,
  RefNo VARCHAR(100),
  BankId VARCHAR(50),
  ProductId VARCHAR(50),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE OR REPLACE PROCEDURE stp_PGInsertRazorpayRequest(pOrderId VARCHAR(100), pRequestString TEXT,
  pRefNo VARCHAR(100), pBankId VARCHAR(50), pProductId VARCHAR(50))
  INSERT INTO RazorpayRequest (OrderId, RequestString, RefNo, BankId, ProductId)
  VALUES (pOrderId, pRequestString, pRefNo, pBankId, pProductId);
CREATE USER IF NOT EXISTS 'pguser'@'127.0.0.1' IDENTIFIED BY 'pgpass';
GRANT ALL ON PaymentGateway.* TO 'pguser'@'127.0.0.1';
